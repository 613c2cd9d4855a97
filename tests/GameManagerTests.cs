public class GameManagerTests
{
	// Puts a file on the update server and returns its files.txt line.
	private static string Serve(string path, string text)
	{
		Game.Write("server/" + path, text);
		byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
		// Hashes the same UTF-8 bytes that Game.Write puts on disk, so the line matches the served
		// file; "hello" gives size 5.
		return path + "|" + System.Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(data)) + "|" + data.Length + "\n";
	}

	[Xunit.Fact]
	public void ExtractsOnTheFirstRunOnly()
	{
		// packed.txt is listed but not packed, and game1/later.txt never is, so the first run
		// copies only Main.lua and files.txt; once the manifest exists, extraction is skipped.
		Game.Start("function Extract() gameManager:CheckExtractResource() end", "packed.txt|0|3\ngame1/later.txt|0|5\n");
		Xunit.Assert.True(System.IO.File.Exists(Game.Root + "data/files.txt"));
		Xunit.Assert.False(System.IO.File.Exists(Game.Root + "data/game1/later.txt"));
		Game.Write("StreamingAssets/packed.txt", "new");
		Game.Call("Extract");
		Xunit.Assert.False(System.IO.File.Exists(Game.Root + "data/packed.txt"));
	}

	[Xunit.Fact]
	public void OpensTheLoadingPanelOnce()
	{
		Game.Start("gameManager:OpenLoadingPanel() gameManager:OpenLoadingPanel()");
		Xunit.Assert.Single(UnityEngine.GameObject.Scene, g => g.name == "LoadingPanel");
	}

	[Xunit.Fact]
	public void HandsTheServerListToLua()
	{
		Game.Start(@"
			function OnServerList(...)
				servers = table.concat({...}, ',')
			end
			function Check()
				gameManager:GetServerList()
				assert(servers == 'Dawn,Dusk', servers)
			end");
		// The blank line between the names is dropped, so Lua gets exactly two arguments.
		Game.Write("server/serverlist.txt", "Dawn\r\n\nDusk\n");
		Game.Call("Check");
	}

	private static LuaFramework.Main StartUpdating()
	{
		return Game.Start(@"
			function Update(path)
				local log = {}
				gameManager:UpdateSpecificPath(path, function(downloaded, total)
					log[#log + 1] = downloaded .. '/' .. total
				end)
				main.m_LoadOrder = table.concat(log, ' ')
			end
			function Check(path, size)
				assert(gameManager:NeedUpdateSpecific(path))
				assert(gameManager:GetAllDownloadedSize(path) == size)
				Update(path)
				assert(not gameManager:NeedUpdateSpecific(path))
			end");
	}

	[Xunit.Fact]
	public void UpdatesAPartOfTheGame()
	{
		LuaFramework.Main main = StartUpdating();
		// "return 1" is 8 bytes, so game1/ totals 5 + 8 = 13; c.txt is under game2/ and is not
		// fetched.
		System.IO.File.WriteAllText(Game.Root + "data/files.txt", Serve("game1/a.txt", "hello") + Serve("game1/lua/b.lua", "return 1") + Serve("game2/c.txt", "other"));
		Game.Call("Check", "game1/", 13);
		Xunit.Assert.Equal("5/13 13/13 13/13", main.m_LoadOrder);
		Xunit.Assert.Equal("return 1", System.IO.File.ReadAllText(Game.Root + "data/game1/lua/b.lua"));
		Xunit.Assert.False(System.IO.File.Exists(Game.Root + "data/game2/c.txt"));
	}

	[Xunit.Fact]
	public void AMissingOrCorruptFileStopsTheUpdate()
	{
		LuaFramework.Main main = StartUpdating();
		string corrupt = Serve("game2/c.txt", "right");
		Game.Write("server/game2/c.txt", "wrong");
		// gone.txt is not on the server, so game1/ fails at once with -1 over 4 + 1 = 5; game2/'s
		// served file hashes differently from its line and is never written.
		System.IO.File.WriteAllText(Game.Root + "data/files.txt", "game1/gone.txt|0|4\ngame1/a.txt|0|1\n" + corrupt);
		Game.Call("Update", "game1/");
		Xunit.Assert.Equal("-1/5", main.m_LoadOrder);
		Game.Call("Update", "game2/");
		Xunit.Assert.Equal("-1/5", main.m_LoadOrder);
		Xunit.Assert.False(System.IO.File.Exists(Game.Root + "data/game2/c.txt"));
	}
}
