/// <summary>
/// Calls each listed wrap's Register on one Lua state; Main runs this before any script.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaInterface.LuaState L)
	{
		LuaFramework_MainWrap.Register(L);
		LuaFramework_ConfForLuaWrap.Register(L);
		LuaFramework_GameManagerWrap.Register(L);
		PushManagerWrap.Register(L);
		RectWebViewWrap.Register(L);
	}
}
