// The engine's part and no more: the paths the engine would give, and the scene, a GameObject
// with LuaFramework.Main, whose Start the engine calls.
public static class Program
{
	public static void Main()
	{
		UnityEngine.Application.streamingAssetsPath = System.AppContext.BaseDirectory + "StreamingAssets";
		UnityEngine.Application.persistentDataPath = System.AppContext.BaseDirectory + "data";
		new UnityEngine.GameObject("Main").AddComponent<LuaFramework.Main>();
	}
}
