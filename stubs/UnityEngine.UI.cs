// Stand-in for Unity's UI package: the button, text and image components that src/ uses.
namespace UnityEngine.UI {
	public class Button : MonoBehaviour { }

	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}
}
