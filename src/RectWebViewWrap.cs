/// <summary>
/// Exposes RectWebView to Lua through ToLua. Register declares the class and binds LoadUrl, the
/// __eq and __tostring metamethods, and getter/setter pairs for Url, canvas_width and
/// canvas_height. Each callback reads its arguments from the Lua stack, with the instance at index
/// 1, and returns how many results it pushed. Every callback except Lua_ToString catches exceptions
/// and passes them to toluaL_exception, so Lua receives an error instead of an exception crossing
/// the native boundary.
/// </summary>
public class RectWebViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(RectWebView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("LoadUrl", new LuaInterface.LuaCSFunction(RectWebViewWrap.LoadUrl));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(RectWebViewWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(RectWebViewWrap.Lua_ToString));
		// Each RegVar pairs a reader and a writer: a Lua read of Url calls get_Url, and an
		// assignment calls set_Url.
		L.RegVar("Url", new LuaInterface.LuaCSFunction(RectWebViewWrap.get_Url), new LuaInterface.LuaCSFunction(RectWebViewWrap.set_Url));
		L.RegVar("canvas_width", new LuaInterface.LuaCSFunction(RectWebViewWrap.get_canvas_width), new LuaInterface.LuaCSFunction(RectWebViewWrap.set_canvas_width));
		L.RegVar("canvas_height", new LuaInterface.LuaCSFunction(RectWebViewWrap.get_canvas_height), new LuaInterface.LuaCSFunction(RectWebViewWrap.set_canvas_height));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadUrl(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are needed: the instance, as passed by colon-call syntax, and
			// the url.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject rejects anything but a RectWebView at index 1, while the property
			// accessors below only cast.
			RectWebView rectWebView = (RectWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(RectWebView));
			string url = LuaInterface.ToLua.CheckString(L, 2);
			rectWebView.LoadUrl(url);
			// Zero results, because nothing is pushed back to Lua.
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
			// A value that is not a UnityEngine.Object fails this cast, and the catch reports the
			// InvalidCastException.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so Unity's rules apply, such as a
			// destroyed object comparing equal to null, rather than plain reference identity.
			bool b = lhs == rhs;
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
		// There is no try block here. A nil receiver yields a nil result rather than an error.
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
	private static int get_Url(System.IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject does no type check. A nil receiver gives null, and casting null succeeds,
			// so the failure comes from reading the property. The catch then reports the nil-index
			// message. A value of another type fails the cast, and its own exception message is
			// used instead.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			RectWebView rectWebView = (RectWebView)obj;
			string url = rectWebView.Url;
			LuaInterface.LuaDLL.lua_pushstring(L, url);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Url on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_canvas_width(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			RectWebView rectWebView = (RectWebView)obj;
			float d = rectWebView.canvas_width;
			// The float is widened to the double that Lua stores as a number.
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index canvas_width on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_canvas_height(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			RectWebView rectWebView = (RectWebView)obj;
			float d = rectWebView.canvas_height;
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index canvas_height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Url(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			RectWebView rectWebView = (RectWebView)obj;
			// The new value is read from index 2, just after the instance.
			string url = LuaInterface.ToLua.CheckString(L, 2);
			rectWebView.Url = url;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Url on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_canvas_width(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			RectWebView rectWebView = (RectWebView)obj;
			// luaL_checknumber returns a double, and this cast narrows it to float. For example,
			// 0.1 is stored as 0.100000001490116.
			float canvas_width = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			rectWebView.canvas_width = canvas_width;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index canvas_width on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_canvas_height(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			RectWebView rectWebView = (RectWebView)obj;
			// Narrowed to float the same way as canvas_width.
			float canvas_height = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			rectWebView.canvas_height = canvas_height;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index canvas_height on a nil value");
		}
	}
}
