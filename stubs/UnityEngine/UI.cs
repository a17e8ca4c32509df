// Stand-in for the Unity engine: UnityEngine.UI, UnityEngine.SceneManagement and
// UnityEngine.EventSystems, with only the members that src/ and player/ call.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Button : Component
	{
		public Image image => GetComponent<Image>();
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);

		public static Scene GetActiveScene() => new Scene { name = Engine.scene };
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IDragHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
