/*
 * Exposes the fields of LuaFramework.Main to Lua scripts through the ToLua binding layer. Register
 * is called with a LuaState and declares Main as a Lua class deriving from MonoBehaviour, wiring
 * metamethods and property getter/setter pairs to the static callbacks below. Each callback reads
 * its arguments from the Lua stack by index and pushes any result back. Each returns the number of
 * values it left for Lua. Instance accessors take the receiver from slot 1. The m_ConfForLua pair
 * works on a static field instead.
 */
using LuaInterface;

public class LuaFramework_MainWrap
{
	/// <summary>
	/// All registrations sit between BeginClass and EndClass, so they attach to the Main class
	/// table that BeginClass opens. Each RegVar pairs a getter with a setter, so Lua can both read
	/// and assign these names.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.Main), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("m_Chanel", new LuaInterface.LuaCSFunction(get_m_Chanel), new LuaInterface.LuaCSFunction(set_m_Chanel));
		L.RegVar("m_FirstGameIndex", new LuaInterface.LuaCSFunction(get_m_FirstGameIndex), new LuaInterface.LuaCSFunction(set_m_FirstGameIndex));
		L.RegVar("m_AppstoreId", new LuaInterface.LuaCSFunction(get_m_AppstoreId), new LuaInterface.LuaCSFunction(set_m_AppstoreId));
		L.RegVar("m_AppstorePayId", new LuaInterface.LuaCSFunction(get_m_AppstorePayId), new LuaInterface.LuaCSFunction(set_m_AppstorePayId));
		L.RegVar("m_UpdateMode", new LuaInterface.LuaCSFunction(get_m_UpdateMode), new LuaInterface.LuaCSFunction(set_m_UpdateMode));
		L.RegVar("m_EditorUpdate", new LuaInterface.LuaCSFunction(get_m_EditorUpdate), new LuaInterface.LuaCSFunction(set_m_EditorUpdate));
		L.RegVar("m_LoadOrder", new LuaInterface.LuaCSFunction(get_m_LoadOrder), new LuaInterface.LuaCSFunction(set_m_LoadOrder));
		L.RegVar("m_ConfForLua", new LuaInterface.LuaCSFunction(get_m_ConfForLua), new LuaInterface.LuaCSFunction(set_m_ConfForLua));
		L.EndClass();
	}
	/// <summary>
	/// The attribute marks each callback for invocation from native Lua code, which ahead-of-time
	/// compiled Unity builds need for delegates passed to native code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One boolean was pushed, so one result is reported to Lua.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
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
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_Chanel(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// For a nil receiver, the cast of null succeeds and the field read throws
		// NullReferenceException. The catch then reports "attempt to index m_Chanel on a nil
		// value" instead of the raw exception text.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			string ret = obj.m_Chanel;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_Chanel on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_FirstGameIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			int ret = obj.m_FirstGameIndex;
			// The field is an int, so it is pushed as a Lua integer rather than a string as the
			// neighbouring string fields are.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_FirstGameIndex on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_AppstoreId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			string ret = obj.m_AppstoreId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_AppstoreId on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_AppstorePayId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			string ret = obj.m_AppstorePayId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_AppstorePayId on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_UpdateMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			// The bool field goes to Lua as a boolean, as m_EditorUpdate's does below.
			bool ret = obj.m_UpdateMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_UpdateMode on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_EditorUpdate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			bool ret = obj.m_EditorUpdate;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_EditorUpdate on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_LoadOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			// Same pattern as get_m_Chanel: the receiver is in slot 1 and the string field is
			// pushed as the single result.
			string ret = obj.m_LoadOrder;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LoadOrder on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_ConfForLua(System.IntPtr L)
	{
		LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.Main.m_ConfForLua);
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_Chanel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			// CheckString validates slot 2 before anything is assigned. A wrong type throws here
			// and leaves the field unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.m_Chanel = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_Chanel on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_FirstGameIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			// The Lua number arrives as a double and the C# cast truncates toward zero, so
			// assigning 3.7 from Lua stores 3 and -2.9 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_FirstGameIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_FirstGameIndex on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_AppstoreId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.m_AppstoreId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_AppstoreId on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_AppstorePayId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.m_AppstorePayId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_AppstorePayId on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_UpdateMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			// luaL_checkboolean validates that slot 2 holds a boolean before the field is written.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.m_UpdateMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_UpdateMode on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_EditorUpdate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			// Same boolean check as set_m_UpdateMode before m_EditorUpdate is written.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.m_EditorUpdate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_EditorUpdate on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_LoadOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Main obj = (LuaFramework.Main)o;
			// m_LoadOrder takes a string. A non-string in slot 2 fails CheckString before any
			// assignment happens.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.m_LoadOrder = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LoadOrder on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_ConfForLua(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaFramework.Main.m_ConfForLua = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// No receiver is involved, so no nil-index message is built and the exception is
			// reported as is.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
