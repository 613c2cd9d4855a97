// Stand-in for the ToLua runtime (replacement over KeraLua): a Lua function kept in the registry
// so that C# can call it later.
namespace LuaInterface
{
	public class LuaFunction
	{
		private readonly KeraLua.Lua lua;
		private readonly int reference;

		internal LuaFunction(KeraLua.Lua lua, int reference)
		{
			this.lua = lua;
			this.reference = reference;
		}

		public void Call(params object[] args)
		{
			lua.RawGetInteger(KeraLua.LuaRegistry.Index, reference);
			foreach (object arg in args)
			{
				switch (arg)
				{
					case string s:
						lua.PushString(s);
						break;
					case bool b:
						lua.PushBoolean(b);
						break;
					case int or long:
						lua.PushInteger(System.Convert.ToInt64(arg));
						break;
					case double d:
						lua.PushNumber(d);
						break;
					default:
						ToLua.PushObject(lua.Handle, arg);
						break;
				}
			}
			LuaState.Check(lua, lua.PCall(args.Length, 0, 0));
		}
	}
}
