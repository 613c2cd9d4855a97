/*
 * Start wires the game together. It adds the managers and the web view, extracts the packed files,
 * then creates the Lua state and binds the classes. It then runs lua/Main.lua from the data path,
 * which exists only after extraction, and calls the script's global Main with these objects.
 */
namespace LuaFramework
{
	public class Main : UnityEngine.MonoBehaviour
	{
		public static string m_ConfForLua;

		public string m_Chanel;
		public int m_FirstGameIndex;
		public string m_AppstoreId;
		public string m_AppstorePayId;
		public bool m_UpdateMode;
		public bool m_EditorUpdate;
		public string m_LoadOrder;

		private LuaInterface.LuaState lua;

		private void Start()
		{
			GameManager gameManager = gameObject.AddComponent<GameManager>();
			PushManager pushManager = gameObject.AddComponent<PushManager>();
			RectWebView webView = new UnityEngine.GameObject("RectWebView").AddComponent<RectWebView>();
			gameManager.CheckExtractResource();
			lua = new LuaInterface.LuaState();
			LuaBinder.Bind(lua);
			lua.DoFile(UnityEngine.Application.persistentDataPath + "/lua/Main.lua");
			lua.GetFunction("Main").Call(gameObject, this, gameManager, pushManager, webView);
		}
	}
}
