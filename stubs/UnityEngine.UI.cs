// Stand-in for Unity's UI: the Image and Text that the scripts use.
namespace UnityEngine.UI;

public class Image : MonoBehaviour {
	/// <summary>
	/// A separate object here, unlike Unity, where it is the object's own transform.
	/// </summary>
	public RectTransform rectTransform = new ();
}

public class Text : MonoBehaviour {
	public string text;
}
