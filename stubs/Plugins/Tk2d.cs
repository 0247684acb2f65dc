// Stand-in for the 2D Toolkit (tk2d) sprite classes src/ touches; no frames are drawn or animated.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	string clip;
	public void PlayFrom(string clipName, float clipStartTime) { clip = clipName; }
	public bool IsPlaying(string clipName) { return clip != null && clip == clipName; }
}

public class tk2dAnimatedSprite : MonoBehaviour
{
	bool playing;
	public bool Playing { get { return playing; } }
	public void Play() { playing = true; }
}
