/*
 * Twirl image effect: on every rendered frame it passes its material, source, destination, angle,
 * center and radius to ImageEffects.RenderDistortion, and it also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Twirl")]
public class TwirlEffect : ImageEffectBase
{
	public Vector2 radius = new Vector2(0.3f,0.3f);
	public float angle = 50.0f;
	public Vector2 center = new Vector2(.5f, .5f);
	
	
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
