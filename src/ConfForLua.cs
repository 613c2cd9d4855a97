/*
 * Keeps named doubles on a GameObject for Lua, and reports each change made through ChangeValue to
 * the Lua function given at binding.
 */
namespace LuaFramework
{
	public class ConfForLua : UnityEngine.MonoBehaviour
	{
		public System.Collections.Generic.Dictionary<string, double> m_varlist = new System.Collections.Generic.Dictionary<string, double>();

		private LuaInterface.LuaFunction m_func;

		public static ConfForLua BindConf(UnityEngine.GameObject target, LuaInterface.LuaFunction func)
		{
			ConfForLua conf = target.AddComponent<ConfForLua>();
			conf.m_func = func;
			return conf;
		}

		public void AddDoubleValue(string key, double value)
		{
			// Add throws on a key already present, unlike ChangeValue's indexer, which adds or
			// replaces.
			m_varlist.Add(key, value);
		}

		public void ChangeValue(string key, double value)
		{
			m_varlist[key] = value;
			m_func.Call(key, value);
		}
	}
}
