/*
 * Vortex image effect that passes its material, angle, center and radius to
 * ImageEffects.RenderDistortion on each rendered frame, in edit mode too.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Vortex")]
[ExecuteInEditMode]
public class VortexEffect : ImageEffectBase
{
	public Vector2 radius = new Vector2(0.4f,0.4f);
	public float angle = 50;
	public Vector2 center = new Vector2(.5f, .5f);
	
	
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
