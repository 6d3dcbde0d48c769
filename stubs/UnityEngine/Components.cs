// Stand-in for the Unity engine's built-in components and assets (UnityEngine namespace): only the
// members the scripts and the example use. Nothing is rendered or played: sounds, animations and
// movies print a line.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Art is blank: an asset is a named placeholder.</summary>
	public class Texture : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Mesh : Object { }

	public class Material
	{
		public Color color = Color.white;
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>Centre at position times the screen, size localScale times the screen, then moved and grown by pixelInset.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return gameObject.live && GetScreenRect().Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public Material material = new Material();
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() { Engine.Print("sound " + clip + " on " + name); }
	}

	public class Animation : Component
	{
		private readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public AnimationClip clip;
		public bool isPlaying { get; private set; }

		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }

		public AnimationClip GetClip(string name)
		{
			AnimationClip found;
			return clips.TryGetValue(name, out found) ? found : null;
		}

		public void Play()
		{
			isPlaying = clip != null;
			Engine.Print("animation " + clip + " on " + name);
		}
	}

	public class Light : Component
	{
		public float intensity = 1;
	}

	public class Camera : Component
	{
		public Matrix4x4 projectionMatrix = Matrix4x4.Perspective(60, (float)Screen.width / Screen.height, 0.3f, 1000);

		/// <summary>World to the camera's view, which looks down its negative z.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Quaternion r = transform.rotation;
				Vector3 p = transform.position;
				Vector3[] rows = { r * Vector3.right, r * Vector3.up, -(r * Vector3.forward) };
				Matrix4x4 m = new Matrix4x4();
				for (int i = 0; i < 3; i++)
				{
					m[i] = rows[i].x;
					m[i + 4] = rows[i].y;
					m[i + 8] = rows[i].z;
					m[i + 12] = -Vector3.Dot(rows[i], p);
				}
				m[15] = 1;
				return m;
			}
		}
	}

	public struct Bounds
	{
		public Vector3 center, extents;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size / 2; }
	}

	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	/// <summary>Mass 1: a force changes the velocity, and each frame the velocity moves the transform.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity += force; }
	}

	public class CharacterController : Component
	{
		public void Move(Vector3 motion) { transform.position += motion; }
	}
}
