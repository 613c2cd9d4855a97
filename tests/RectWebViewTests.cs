/// <summary>
/// A 1280×720 canvas on a 1000×1000 screen scales by 0.78125 to 1000×562.5. That leaves (1000 −
/// 562.5) / 2 = 218.75, cut to 218, above and below, and no side margin. Both loads share one web
/// view.
/// </summary>
public class RectWebViewTests
{
	[Xunit.Fact]
	public void ShowsPagesOverTheCanvas()
	{
		UnityEngine.Screen.width = 1000;
		UnityEngine.Screen.height = 1000;
		Game.Start(@"
			webView.canvas_width = 1280
			webView.canvas_height = 720
			webView:LoadUrl('http://localhost/a')
			webView:LoadUrl('http://localhost/b')
			assert(webView.Url == 'http://localhost/b' and webView.canvas_width == 1280)");
		WebViewObject view = Xunit.Assert.Single(UnityEngine.GameObject.Scene, g => g.name == "WebViewObject").GetComponent<WebViewObject>();
		Xunit.Assert.Equal("http://localhost/b", view.url);
		Xunit.Assert.Equal(new int[] { 0, 218, 0, 218 }, view.margins);
		Xunit.Assert.True(view.visible);
	}
}
