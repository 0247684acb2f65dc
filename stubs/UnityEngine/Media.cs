// Engine stand-in (not Unity): sound, animation, particles, cameras and materials hold their state
// only; nothing is heard or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, even with no clip or loop off; in Unity it turns false
		/// once a non-looping clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>Clips have no length here: a queued clip starts only when nothing plays.</summary>
	public class Animation : Behaviour
	{
		string gra;
		public bool isPlaying { get { return gra != null; } }
		public bool IsPlaying(string name) { return gra == name; }
		public bool Play() { gra = gra ?? ""; return true; }
		public bool Play(string animation) { gra = animation; return true; }
		public void PlayQueued(string animation) { if (gra == null) gra = animation; }
		public void CrossFade(string animation, float fadeLength) { gra = animation; }
		public void CrossFadeQueued(string animation, float fadeLength) { PlayQueued(animation); }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class TrailRenderer : Component
	{
		public float time;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed and writable here; in Unity the screen size is read-only and follows the window.
		/// </summary>
		public static int width = 800, height = 480;
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main
		{
			get
			{
				foreach (Object o in FindObjectsOfType(typeof(Camera)))
					if (((Camera)o).tag == "MainCamera") return (Camera)o;
				return null;
			}
		}
		Vector3 Polowa { get { return new Vector3(orthographicSize * Screen.width / Screen.height, orthographicSize, 1); } }
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 d = p - transform.position, h = Polowa;
			return new Vector3(d.x / (2 * h.x) + 0.5f, d.y / (2 * h.y) + 0.5f, d.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 h = Polowa;
			return transform.position + new Vector3((v.x - 0.5f) * 2 * h.x, (v.y - 0.5f) * 2 * h.y, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z)); }
	}
}
