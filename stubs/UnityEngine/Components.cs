// Stand-in for Unity's built-in components and assets: Renderer, Camera, Animation, AudioSource
// (clip changes and sounds are logged), Texture, AudioClip, AnimationClip, Material, Shader.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class RenderTexture : Texture { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Shader : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		[NonSerialized] public Dictionary<string, object> values = new Dictionary<string, object>();

		public Material() { }
		public Material(Shader shader) { name = shader?.name; }
		public void SetFloat(string propertyName, float value) { values[propertyName] = value; }
		public void SetVector(string propertyName, Vector2 value) { values[propertyName] = value; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		[NonSerialized] bool ownMaterial;

		/// <summary>The renderer's own copy of its material, made on first use.</summary>
		public Material material
		{
			get
			{
				if (!ownMaterial) sharedMaterial = sharedMaterial == null ? new Material() : (Material)Instantiate(sharedMaterial);
				ownMaterial = true;
				return sharedMaterial;
			}
		}
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> states;
		[NonSerialized] public string current;

		public AnimationState this[string name]
		{
			get
			{
				states ??= new Dictionary<string, AnimationState>();
				if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		/// <summary>
		/// This always returns true and records the name, even for a clip never added, unlike
		/// Unity, which returns false when the animation is missing.
		/// </summary>
		public bool Play(string animation)
		{
			if (current != animation) Engine.Write($"Animation: {gameObject.name} plays {animation}");
			current = animation;
			return true;
		}

		/// <summary>
		/// This switches at once and ignores fadeLength, unlike Unity, which blends over that time.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play() { Engine.Write($"AudioSource.Play: {clip?.name}{(loop ? " (loop)" : "")}"); }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Engine.Write($"AudioSource.PlayOneShot: {clip?.name} {volumeScale:0.##}"); }
	}
}
