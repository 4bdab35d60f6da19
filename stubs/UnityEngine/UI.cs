// Stand-in for the Unity engine's UI types, which can't be had here: a Text holds its string and
// an Image its sprite, and nothing is drawn.
namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}

	public class Image
	{
		public Sprite sprite;
	}
}
