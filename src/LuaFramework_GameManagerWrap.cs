/// <summary>
/// Binds LuaFramework.GameManager into Lua through tolua, registered under its Manager base, so Lua
/// scripts can call six GameManager methods plus the equality and tostring metamethods. Each method
/// callback checks the exact argument count, with the GameManager itself at stack index 1. It then
/// converts the remaining Lua arguments, calls the matching GameManager method, pushes any result
/// and returns how many values it pushed. Every callback except Lua_ToString catches exceptions and
/// reports them to Lua through toluaL_exception.
/// </summary>
public class LuaFramework_GameManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.GameManager), typeof(Manager));
		L.RegFunction("GetServerList", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.GetServerList));
		L.RegFunction("OpenLoadingPanel", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.OpenLoadingPanel));
		L.RegFunction("CheckExtractResource", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.CheckExtractResource));
		L.RegFunction("NeedUpdateSpecific", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.NeedUpdateSpecific));
		L.RegFunction("GetAllDownloadedSize", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.GetAllDownloadedSize));
		L.RegFunction("UpdateSpecificPath", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.UpdateSpecificPath));
		// These metamethods make == and tostring() on a GameManager in Lua reach op_Equality and
		// Lua_ToString.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaFramework_GameManagerWrap.Lua_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetServerList(System.IntPtr L)
	{
		try
		{
			// The only argument is the GameManager itself, so Lua calls this with colon syntax.
			// The method returns nothing, so nothing is pushed and the callback returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameManager gameManager = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			gameManager.GetServerList();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenLoadingPanel(System.IntPtr L)
	{
		try
		{
			// Same shape as GetServerList: self only, and no values go back to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameManager gameManager = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			gameManager.OpenLoadingPanel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckExtractResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameManager gameManager = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			gameManager.CheckExtractResource();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int NeedUpdateSpecific(System.IntPtr L)
	{
		try
		{
			// Two arguments, self and a string; CheckString raises a Lua error if index 2 is not a
			// string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameManager gameManager = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			string uriStr = LuaInterface.ToLua.CheckString(L, 2);
			bool b = gameManager.NeedUpdateSpecific(uriStr);
			// The bool from NeedUpdateSpecific becomes a Lua boolean, the single pushed result.
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAllDownloadedSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameManager gameManager = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			string uriStr = LuaInterface.ToLua.CheckString(L, 2);
			double num = gameManager.GetAllDownloadedSize(uriStr);
			// The size comes back as a double and is pushed as a Lua number; returning 1 tells Lua
			// that one value is on the stack.
			LuaInterface.LuaDLL.lua_pushnumber(L, num);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateSpecificPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.GameManager gameManager = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			string fullPath = LuaInterface.ToLua.CheckString(L, 2);
			// CheckLuaFunction requires index 3 to be a Lua function and wraps it as the
			// LuaFunction passed to UpdateSpecificPath. Nothing is pushed here, so the callback
			// returns 0.
			LuaInterface.LuaFunction callback = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			gameManager.UpdateSpecificPath(fullPath, callback);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both arguments are read unchecked and then cast, so a non-Unity value throws into
			// the catch. Unity's overloaded == treats a destroyed object as equal to null.
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(System.IntPtr L)
	{
		// A null from ToObject pushes nil; otherwise the object's own ToString text is pushed.
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		return 1;
	}
}
