// Engine state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Lays out a fresh game in a folder of its own, with its update server at a file:// URL, and
// starts it as the engine does: Main's Start extracts lua/Main.lua and calls its Main function.
public static class Game
{
	public static string Root;

	public static LuaFramework.Main Start(string body, string files = "")
	{
		Root = System.IO.Directory.CreateTempSubdirectory().FullName + "/";
		UnityEngine.GameObject.Scene.Clear();
		UnityEngine.iOS.NotificationServices.scheduledLocalNotifications.Clear();
		UnityEngine.Application.streamingAssetsPath = Root + "StreamingAssets";
		UnityEngine.Application.persistentDataPath = Root + "data";
		System.Environment.SetEnvironmentVariable("UPDATE_URL", new System.Uri(Root + "server/").AbsoluteUri);
		Write("StreamingAssets/lua/Main.lua", "function Main(gameObject, main, gameManager, pushManager, webView)\n" + body + "\nend\n");
		Write("StreamingAssets/files.txt", "lua/Main.lua|0|0\n" + files);
		return new UnityEngine.GameObject("Main").AddComponent<LuaFramework.Main>();
	}

	public static void Write(string path, string text)
	{
		System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Root + path));
		System.IO.File.WriteAllText(Root + path, text);
	}

	public static void Call(string function, params object[] args)
	{
		LuaInterface.LuaState.Current.GetFunction(function).Call(args);
	}
}
