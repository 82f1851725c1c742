// Stand-in for Unity's UnityEngine.UI: only the members that the game's scripts call.
namespace UnityEngine.UI
{
	/// <summary>
	/// Starts white and opaque, as a new Image does.
	/// </summary>
	public class Image : Component
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Text : Component
	{
	}
}
