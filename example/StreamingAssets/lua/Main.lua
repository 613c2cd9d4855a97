function OnServerList(...)
	print('servers:', ...)
end

function Main(gameObject, main, gameManager, pushManager, webView)
	print('started', tostring(main), 'channel', main.m_Chanel)
	main.m_Chanel = 'example'
	main.m_FirstGameIndex = 1
	LuaFramework.Main.m_ConfForLua = 'conf'
	print('channel', main.m_Chanel, 'first game', main.m_FirstGameIndex, 'conf', LuaFramework.Main.m_ConfForLua)

	local conf = LuaFramework.ConfForLua.BindConf(gameObject, function(key, value)
		print('conf changed', key, value)
	end)
	conf:AddDoubleValue('volume', 0.5)
	conf:ChangeValue('volume', 0.8)

	gameManager:OpenLoadingPanel()
	gameManager:GetServerList()
	if gameManager:NeedUpdateSpecific('game1/') then
		print('game1 needs', gameManager:GetAllDownloadedSize('game1/'), 'bytes')
		gameManager:UpdateSpecificPath('game1/', function(downloaded, total)
			print('game1 progress', downloaded, total)
		end)
	end
	print('game1 needs update', gameManager:NeedUpdateSpecific('game1/'))

	pushManager:NotificationMessage('Your energy is full', 20, 0, true)
	print('device token', pushManager:GetDeviceToken())

	webView.canvas_width = 1280
	webView.canvas_height = 720
	webView:LoadUrl('http://localhost:6688/notice.html')
	print('web view', webView.Url)
end
