// Stand-in for the engine's (UnityEngine's) physics, camera, sound and GUI members that src/ calls.
// Clips, textures, styles and skins are blank placeholders; sounds and draws are only recorded.
using System;

namespace UnityEngine {
	public enum ForceMode { Force }

	public class Rigidbody : Component {
		public Vector3 velocity;

		// A force acts for one physics step (0.02 s) on a mass of 1.
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += force * 0.02f;
	}

	public class SphereCollider : Component {
		public float radius = 0.5f;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Camera : Component {
		// Perspective with a 60 degree vertical field of view; z is the distance ahead.
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			var half = MathF.Tan(MathF.PI / 6) * p.z;
			var local = new Vector3((p.x / Screen.width * 2 - 1) * half * Screen.width / Screen.height, (p.y / Screen.height * 2 - 1) * half, p.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
			if (clip) Engine.log.Add("play " + clip.name);
		}
	}

	public class Texture2D : Object {
	}

	public class GUITexture : Component {
		public Texture2D texture;
	}

	public class GUIStyle {
		public static implicit operator GUIStyle(string name) => new GUIStyle();
	}

	public class GUISkin : Object {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class GUI {
		public static GUISkin skin;
		public static Color color;
		public static int depth;

		public static void Label(Rect position, string text, GUIStyle style) => Engine.drawn.Add("label \"" + text + "\"");

		// True in the frame of a click inside the rect, for the first button drawn under it.
		// GUI rects count from the top left, the mouse from the bottom left.
		public static bool Button(Rect r, string text, GUIStyle style) {
			Engine.drawn.Add($"button \"{text}\" at {r.x},{r.y} {r.width}x{r.height}");
			var p = Input.mousePosition;
			var y = Screen.height - p.y;
			if (!Input.down || Engine.clickTaken || p.x < r.x || p.x >= r.x + r.width || y < r.y || y >= r.y + r.height) return false;
			return Engine.clickTaken = true;
		}

		public static void DrawTexture(Rect position, Texture2D image) => Engine.drawn.Add($"texture {image?.name} alpha {color.a:0.00}");
	}
}
