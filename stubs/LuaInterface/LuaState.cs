// Stand-in for the ToLua runtime (replacement over KeraLua): the Lua state, class registration
// and the start's calls. Classes are tables under their namespace's table, and each class table
// is also the metatable of its instances.
namespace LuaInterface
{
	/// <summary>
	/// Creating a state makes it Current and runs Bootstrap, whose registry helpers the later calls
	/// fetch by name. BeginClass leaves the class table on the stack, RegFunction and RegVar add to
	/// it, and EndClass pops it, so each class's registrations must sit between the two.
	/// </summary>
	public delegate int LuaCSFunction(System.IntPtr luaState);

	[System.AttributeUsage(System.AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : System.Attribute
	{
		public MonoPInvokeCallbackAttribute(System.Type type)
		{
		}
	}

	public class LuaException : System.Exception
	{
		public LuaException(string message) : base(message)
		{
		}
	}

	public class LuaState
	{
		private const string Bootstrap = @"
io.stdout:setvbuf('no')
local reg, mark = debug.getregistry(), {}
reg.tolua_error = mark
local function check(first, ...)
	if rawequal(first, mark) then
		error((...), 0)
	end
	return first, ...
end
function reg.tolua_wrap(f)
	return function(...)
		return check(f(...))
	end
end
function reg.tolua_begin(namespace, name, fullName)
	local t = _G
	for part in namespace:gmatch('[^.]+') do
		t[part] = t[part] or {}
		t = t[part]
	end
	local get, set = {}, {}
	local C = {['.get'] = get, ['.set'] = set}
	function C.__index(self, k)
		local v = rawget(C, k)
		if v == nil and get[k] then
			return get[k](self)
		end
		return v
	end
	function C.__newindex(self, k, v)
		if set[k] then
			set[k](self, v)
		elseif rawequal(self, C) then
			rawset(C, k, v)
		else
			error('field or property ' .. tostring(k) .. ' does not exist', 2)
		end
	end
	t[name] = setmetatable(C, {__index = C.__index, __newindex = C.__newindex})
	reg[fullName] = C
	return C
end";

		// Native Lua holds only pointers to the callbacks, so the delegates are kept alive here.
		private static readonly System.Collections.Generic.List<KeraLua.LuaFunction> callbacks = new System.Collections.Generic.List<KeraLua.LuaFunction>();

		private readonly KeraLua.Lua lua = new KeraLua.Lua();

		public static LuaState Current { get; private set; }

		public LuaState()
		{
			Current = this;
			DoString(Bootstrap);
		}

		public void DoFile(string fileName)
		{
			Check(lua, lua.LoadFile(fileName));
			Check(lua, lua.PCall(0, 0, 0));
		}

		public void DoString(string chunk)
		{
			Check(lua, lua.LoadString(chunk));
			Check(lua, lua.PCall(0, 0, 0));
		}

		public LuaFunction GetFunction(string name)
		{
			lua.GetGlobal(name);
			return new LuaFunction(lua, lua.Ref(KeraLua.LuaRegistry.Index));
		}

		public void BeginClass(System.Type t, System.Type baseType)
		{
			lua.GetField(KeraLua.LuaRegistry.Index, "tolua_begin");
			lua.PushString(t.Namespace ?? "");
			lua.PushString(t.Name);
			lua.PushString(t.FullName);
			lua.Call(3, 1);
		}

		public void RegFunction(string name, LuaCSFunction func)
		{
			PushWrapped(func);
			lua.SetField(-2, name);
		}

		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			lua.GetField(-1, ".get");
			RegFunction(name, get);
			lua.GetField(-2, ".set");
			RegFunction(name, set);
			lua.Pop(2);
		}

		public void EndClass()
		{
			lua.Pop(1);
		}

		internal static void Check(KeraLua.Lua lua, KeraLua.LuaStatus status)
		{
			if (status != KeraLua.LuaStatus.OK)
			{
				string message = lua.ToString(-1, false);
				lua.Pop(1);
				throw new LuaException(message);
			}
		}

		private void PushWrapped(LuaCSFunction func)
		{
			KeraLua.LuaFunction callback = new KeraLua.LuaFunction(func);
			callbacks.Add(callback);
			lua.GetField(KeraLua.LuaRegistry.Index, "tolua_wrap");
			lua.PushCFunction(callback);
			lua.Call(1, 1);
		}
	}
}
