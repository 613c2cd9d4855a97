print('game1 loaded')
