public class RectWebView : UnityEngine.MonoBehaviour
{
	public string Url;
	public float canvas_width = 1280;
	public float canvas_height = 720;

	private WebViewObject webView;

	public void LoadUrl(string url)
	{
		Url = url;
		if (webView == null)
		{
			webView = new UnityEngine.GameObject("WebViewObject").AddComponent<WebViewObject>();
		}
		// The canvas is scaled to fit the screen; what is left over is split into equal margins.
		float scale = System.Math.Min(UnityEngine.Screen.width / canvas_width, UnityEngine.Screen.height / canvas_height);
		int horizontal = (int)((UnityEngine.Screen.width - canvas_width * scale) / 2);
		int vertical = (int)((UnityEngine.Screen.height - canvas_height * scale) / 2);
		webView.SetMargins(horizontal, vertical, horizontal, vertical);
		webView.SetVisibility(true);
		webView.LoadURL(url);
	}
}
