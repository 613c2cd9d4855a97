// Stand-in for the ToLua runtime (replacement over KeraLua): the raw Lua calls the wraps make.
// A check never raises a Lua error from here, as that would longjmp through managed frames: it
// throws a LuaException, which the wrap's catch hands to toluaL_exception.
namespace LuaInterface
{
	public static class LuaDLL
	{
		public static void lua_pushboolean(System.IntPtr L, bool value)
		{
			KeraLua.Lua.FromIntPtr(L).PushBoolean(value);
		}

		public static void lua_pushnumber(System.IntPtr L, double number)
		{
			KeraLua.Lua.FromIntPtr(L).PushNumber(number);
		}

		public static void lua_pushinteger(System.IntPtr L, long n)
		{
			KeraLua.Lua.FromIntPtr(L).PushInteger(n);
		}

		public static void lua_pushstring(System.IntPtr L, string str)
		{
			KeraLua.Lua.FromIntPtr(L).PushString(str);
		}

		public static void lua_pushnil(System.IntPtr L)
		{
			KeraLua.Lua.FromIntPtr(L).PushNil();
		}

		public static double luaL_checknumber(System.IntPtr L, int stackPos)
		{
			double? number = KeraLua.Lua.FromIntPtr(L).ToNumberX(stackPos);
			if (number == null)
			{
				throw ToLua.TypeError(L, stackPos, "number");
			}
			return number.Value;
		}

		public static bool luaL_checkboolean(System.IntPtr L, int stackPos)
		{
			KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
			if (!lua.IsBoolean(stackPos))
			{
				throw ToLua.TypeError(L, stackPos, "boolean");
			}
			return lua.ToBoolean(stackPos);
		}

		// Returns the marker and the message; the Lua wrapper that LuaState puts around every
		// registered function turns them into error(message).
		public static int toluaL_exception(System.IntPtr L, System.Exception e, string msg = null)
		{
			KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
			lua.GetField(KeraLua.LuaRegistry.Index, "tolua_error");
			lua.PushString(msg ?? e.Message);
			return 2;
		}
	}
}
