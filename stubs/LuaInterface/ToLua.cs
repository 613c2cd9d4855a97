// Stand-in for the ToLua runtime (replacement over KeraLua): reads arguments and pushes C#
// objects. An object reaches Lua as a userdata that holds its index in objects, with its
// registered class as metatable.
namespace LuaInterface
{
	/// <summary>
	/// Reads arguments by stack position and turns any mismatch into a LuaException. PushObject
	/// appends each object to a static list that nothing clears, so pushing one object twice gives
	/// two userdata with different indices.
	/// </summary>
	public static class ToLua
	{
		private static readonly System.Collections.Generic.List<object> objects = new System.Collections.Generic.List<object>();

		public static void CheckArgsCount(System.IntPtr L, int count)
		{
			int top = KeraLua.Lua.FromIntPtr(L).GetTop();
			if (top != count)
			{
				throw new LuaException(string.Format("no overload for method takes '{0}' arguments", top));
			}
		}

		public static object ToObject(System.IntPtr L, int stackPos)
		{
			KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != KeraLua.LuaType.UserData)
			{
				return null;
			}
			return objects[System.Runtime.InteropServices.Marshal.ReadInt32(lua.ToUserData(stackPos))];
		}

		public static object CheckObject(System.IntPtr L, int stackPos, System.Type type)
		{
			object obj = ToObject(L, stackPos);
			if (obj == null ? !KeraLua.Lua.FromIntPtr(L).IsNil(stackPos) : !type.IsInstanceOfType(obj))
			{
				throw TypeError(L, stackPos, type.FullName);
			}
			return obj;
		}

		public static object CheckUnityObject(System.IntPtr L, int stackPos, System.Type type)
		{
			return CheckObject(L, stackPos, type);
		}

		public static LuaFunction CheckLuaFunction(System.IntPtr L, int stackPos)
		{
			KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != KeraLua.LuaType.Function)
			{
				throw TypeError(L, stackPos, "function");
			}
			lua.PushCopy(stackPos);
			return new LuaFunction(lua.MainThread, lua.Ref(KeraLua.LuaRegistry.Index));
		}

		public static string CheckString(System.IntPtr L, int stackPos)
		{
			KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
			if (!lua.IsStringOrNumber(stackPos))
			{
				throw TypeError(L, stackPos, "string");
			}
			return lua.ToString(stackPos, false);
		}

		public static void Push(System.IntPtr L, UnityEngine.Object obj)
		{
			PushObject(L, obj);
		}

		public static void PushObject(System.IntPtr L, object obj)
		{
			KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
			if (obj == null)
			{
				lua.PushNil();
				return;
			}
			System.Runtime.InteropServices.Marshal.WriteInt32(lua.NewUserData(sizeof(int)), objects.Count);
			objects.Add(obj);
			if (lua.GetField(KeraLua.LuaRegistry.Index, obj.GetType().FullName) == KeraLua.LuaType.Table)
			{
				lua.SetMetaTable(-2);
			}
			else
			{
				lua.Pop(1);
			}
		}

		internal static LuaException TypeError(System.IntPtr L, int stackPos, string expected)
		{
			return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, KeraLua.Lua.FromIntPtr(L).TypeName(stackPos)));
		}
	}
}
