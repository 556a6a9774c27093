// Stand-in for Unity's standard image-effect scripts: a base that makes the effect's material from
// its shader, and the distortion helper that hands the effect's values to that material.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material effectMaterial;

	protected void Start()
	{
		if (shader == null) enabled = false;
	}

	protected Material material
	{
		get { return effectMaterial ??= new Material(shader); }
	}
}

public static class ImageEffects
{
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat("_Angle", angle);
		material.SetVector("_Center", center);
		material.SetVector("_Radius", radius);
		Graphics.Blit(source, destination, material);
	}
}
