/// <summary>
/// Exposes PushManager, a MonoBehaviour, to Lua through tolua. Register declares the class with
/// MonoBehaviour as its base and binds each Lua name to a static callback; BeginClass and EndClass
/// must bracket these bindings. Each callback checks the argument count and types on the Lua stack,
/// takes slot 1 as the PushManager instance, calls the matching method, and returns how many values
/// it pushed. Exceptions in the guarded callbacks are passed to toluaL_exception rather than
/// escaping into native code.
/// </summary>
public class PushManagerWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(PushManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("NotificationMessage", NotificationMessage);
		L.RegFunction("IOSNotificationMessage", IOSNotificationMessage);
		L.RegFunction("GetDeviceToken", GetDeviceToken);
		L.RegFunction("AddNotificationMessage", AddNotificationMessage);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int NotificationMessage(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			PushManager obj = (PushManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PushManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The Lua number is a double, and the cast truncates toward zero, so 3.9 from Lua
			// arrives as 3.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			obj.NotificationMessage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IOSNotificationMessage(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PushManager obj = (PushManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PushManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Slot 3 must hold a boxed System.DateTime; a Lua number or string fails this check.
			System.DateTime arg1 = (System.DateTime)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.DateTime));
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.IOSNotificationMessage(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceToken(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PushManager obj = (PushManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PushManager));
			string o = obj.GetDeviceToken();
			// One string is pushed, so this method returns 1.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddNotificationMessage(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			PushManager obj = (PushManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PushManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			// It takes the same argument layout as NotificationMessage: a string, two numbers
			// truncated to int, and a boolean.
			obj.AddNotificationMessage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A value that is not a UnityEngine.Object makes this cast throw, and the catch below
			// reports it to Lua.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == operator, which treats a destroyed object as equal
			// to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L) {
		// There is no try block or argument-count check here, so any object in slot 1 is printed
		// with its own ToString, and a nil slot yields nil.
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		if (obj != null) {
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else {
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		return 1;
	}
}
