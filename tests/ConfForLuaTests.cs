/// <summary>
/// A Lua script binds two ConfForLua components to one GameObject. Once b's m_varlist is set to
/// a's, both share one dictionary, so b's adding mp fails too.
/// </summary>
public class ConfForLuaTests
{
	[Xunit.Fact]
	public void BindAddChangeAndShareValues()
	{
		LuaFramework.Main main = Game.Start(@"
			local seen = ''
			local a = LuaFramework.ConfForLua.BindConf(gameObject, function(key, value)
				seen = seen .. key .. '=' .. value .. ';'
			end)
			a:AddDoubleValue('hp', 10)
			a:AddDoubleValue('mp', 5)
			a:ChangeValue('hp', 7.5)
			assert(seen == 'hp=7.5;', seen)
			local ok, err = pcall(a.AddDoubleValue, a, 'hp', 1)
			assert(not ok and err:find('same key'), err)
			local b = LuaFramework.ConfForLua.BindConf(gameObject, function() end)
			b.m_varlist = a.m_varlist
			assert(not pcall(b.AddDoubleValue, b, 'mp', 1))");
		// GetComponent finds the first component added, which is a.
		System.Collections.Generic.Dictionary<string, double> values = main.gameObject.GetComponent<LuaFramework.ConfForLua>().m_varlist;
		Xunit.Assert.Equal(new System.Collections.Generic.Dictionary<string, double> { { "hp", 7.5 }, { "mp", 5 } }, values);
	}
}
