// Stand-in for Unity's UI components: their state only, nothing is drawn.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}
}
