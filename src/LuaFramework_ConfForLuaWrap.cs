/// <summary>
/// Binds LuaFramework.ConfForLua into Lua through tolua: Register declares the class under its
/// MonoBehaviour base and maps each Lua name to a private static callback. Each callback reads its
/// arguments from the Lua stack, pushes its results and returns how many it pushed. Instance calls
/// find the ConfForLua at stack index 1. Every callback except Lua_ToString catches exceptions and
/// reports them to Lua through toluaL_exception, so no exception crosses the native boundary.
/// </summary>
public class LuaFramework_ConfForLuaWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass, which open
		// and close this type's registration.
		L.BeginClass(typeof(LuaFramework.ConfForLua), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("BindConf", new LuaInterface.LuaCSFunction(LuaFramework_ConfForLuaWrap.BindConf));
		L.RegFunction("AddDoubleValue", new LuaInterface.LuaCSFunction(LuaFramework_ConfForLuaWrap.AddDoubleValue));
		L.RegFunction("ChangeValue", new LuaInterface.LuaCSFunction(LuaFramework_ConfForLuaWrap.ChangeValue));
		// __eq and __tostring are Lua metamethods, so == and tostring() on a ConfForLua in Lua
		// reach op_Equality and Lua_ToString.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_ConfForLuaWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaFramework_ConfForLuaWrap.Lua_ToString));
		// Reading or assigning m_varlist on the Lua object goes through this getter and setter
		// pair.
		L.RegVar("m_varlist", new LuaInterface.LuaCSFunction(LuaFramework_ConfForLuaWrap.get_m_varlist), new LuaInterface.LuaCSFunction(LuaFramework_ConfForLuaWrap.set_m_varlist));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BindConf(System.IntPtr L)
	{
		try
		{
			// Two arguments and no self, because the wrapped BindConf is static; any other count
			// raises a Lua error before anything runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject target = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFramework.ConfForLua o = LuaFramework.ConfForLua.BindConf(target, func);
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddDoubleValue(System.IntPtr L)
	{
		try
		{
			// Index 1 is the instance, index 2 the key and index 3 the number; luaL_checknumber
			// raises a Lua error when index 3 is not numeric. Nothing is pushed, so the callback
			// returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ConfForLua obj = (LuaFramework.ConfForLua)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ConfForLua));
			string key = LuaInterface.ToLua.CheckString(L, 2);
			double value = LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.AddDoubleValue(key, value);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ConfForLua obj = (LuaFramework.ConfForLua)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ConfForLua));
			string key = LuaInterface.ToLua.CheckString(L, 2);
			double value = LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeValue(key, value);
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
			// A value that is not a UnityEngine.Object fails the cast and lands in the catch. The
			// comparison uses Unity's overloaded ==, under which a destroyed object counts as
			// equal to null.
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
		// There is no try block here: a null from ToObject pushes nil rather than raising an
		// error.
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

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_varlist(System.IntPtr L)
	{
		// Declared before the try so the catch can detect a nil self. In that case the null cast
		// passes, reading m_varlist throws, and the message is replaced with the indexing-nil
		// text.
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ConfForLua confForLua = (LuaFramework.ConfForLua)obj;
			System.Collections.Generic.Dictionary<string, double> o = confForLua.m_varlist;
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_varlist on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_varlist(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ConfForLua confForLua = (LuaFramework.ConfForLua)obj;
			// CheckObject rejects any argument 2 that is not a Dictionary<string, double>; the
			// assignment then replaces the dictionary reference the component holds.
			System.Collections.Generic.Dictionary<string, double> m_varlist = (System.Collections.Generic.Dictionary<string, double>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, double>));
			confForLua.m_varlist = m_varlist;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_varlist on a nil value");
		}
	}
}
