/// <summary>
/// Checks what a script sees on start. The objects handed to Main print as name and type, Main's
/// fields read and write through the wraps, and wrong calls raise Lua errors with fixed messages.
/// </summary>
public class MainTests
{
	[Xunit.Fact]
	public void StartRunsMainLuaWithTheObjects()
	{
		LuaFramework.Main main = Game.Start(@"
			assert(tostring(main) == 'Main (LuaFramework.Main)')
			assert(tostring(gameManager) == 'Main (LuaFramework.GameManager)')
			assert(tostring(pushManager) == 'Main (PushManager)')
			assert(tostring(webView) == 'RectWebView (RectWebView)')
			main.m_LoadOrder = 'started'");
		Xunit.Assert.Equal("started", main.m_LoadOrder);
	}

	[Xunit.Fact]
	public void ScriptErrorSurfacesWithLuasMessage()
	{
		LuaInterface.LuaException e = Xunit.Assert.Throws<LuaInterface.LuaException>(() => Game.Start("error('broken')"));
		Xunit.Assert.EndsWith("data/lua/Main.lua:2: broken", e.Message);
	}

	[Xunit.Fact]
	public void LuaReadsAndWritesSettings()
	{
		LuaFramework.Main main = Game.Start(@"
			assert(main.m_Chanel == nil and main.m_FirstGameIndex == 0 and main.m_UpdateMode == false)
			main.m_Chanel = 'store'
			main.m_FirstGameIndex = 2.7
			main.m_AppstoreId = 'app'
			main.m_AppstorePayId = 'pay'
			main.m_UpdateMode = true
			main.m_EditorUpdate = true
			main.m_LoadOrder = 'a,b'
			LuaFramework.Main.m_ConfForLua = 'conf'
			assert(main.m_FirstGameIndex == 2 and main.m_Chanel == 'store' and main.m_EditorUpdate)
			assert(LuaFramework.Main.m_ConfForLua == 'conf')");
		// m_FirstGameIndex holds 2 after Lua assigned 2.7, and the static m_ConfForLua was set
		// through the class table, not an instance.
		Xunit.Assert.Equal(new object[] { "store", 2, "app", "pay", true, true, "a,b", "conf" }, new object[] { main.m_Chanel, main.m_FirstGameIndex, main.m_AppstoreId, main.m_AppstorePayId, main.m_UpdateMode, main.m_EditorUpdate, main.m_LoadOrder, LuaFramework.Main.m_ConfForLua });
	}

	[Xunit.Fact]
	public void EqualityAndErrorsReachLua()
	{
		// Each expected message is matched in full, so any change in the wording of the argument
		// checks breaks this test.
		LuaFramework.Main main = Game.Start(@"
			local function fails(message, f, ...)
				local ok, err = pcall(f, ...)
				assert(not ok and err == message, err)
			end
			fails(""no overload for method takes '0' arguments"", gameManager.GetServerList)
			fails('bad argument #2 (boolean expected, got number)', function() main.m_UpdateMode = 1 end)
			fails('bad argument #1 (LuaFramework.GameManager expected, got userdata)', gameManager.OpenLoadingPanel, main)
			fails('attempt to index m_Chanel on a nil value', function() return LuaFramework.Main.m_Chanel end)
			assert(main ~= gameManager and main ~= nil)
			function Same(a, b)
				assert(not rawequal(a, b) and a == b)
			end");
		// Passing main twice pushes two userdata for one object, so they are not raw-equal; the
		// script still expects them to compare equal.
		Game.Call("Same", main, main);
	}
}
