// Stand-in for the native web view plugin: nothing is rendered. It holds the page, its margins on
// the screen and its visibility, and prints what it would show.
public class WebViewObject : UnityEngine.MonoBehaviour
{
	public string url;
	public int[] margins;
	public bool visible;

	public void SetMargins(int left, int top, int right, int bottom)
	{
		margins = new int[] { left, top, right, bottom };
	}

	public void SetVisibility(bool v)
	{
		visible = v;
	}

	public void LoadURL(string url)
	{
		this.url = url;
		System.Console.WriteLine("[web view] {0}, margins {1}, visible {2}", url, string.Join(",", margins), visible);
	}
}
