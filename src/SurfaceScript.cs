/*
 * Gives this surface its own copy of either the opaque or the alpha material. The choice depends
 * on whether the parent marker's materialType is 0. The copy's alpha is then set from
 * surfaceOpacity.
 */
using UnityEngine;

public class SurfaceScript : MonoBehaviour {

	private void Start () {

		Material surfaceMaterial;

		if(transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0)
									surfaceMaterial = Instantiate( Resources.Load("surfaceMaterial", typeof (Material ))) as Material;

		else  surfaceMaterial = Instantiate( Resources.Load("surfaceAlphaMaterial", typeof (Material ))) as Material;

		Color c= surfaceMaterial.color;
	
		c.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;

		surfaceMaterial.color = c;

		// The material is a fresh instance, so its colour change affects only this renderer.
		gameObject.renderer.sharedMaterial = surfaceMaterial;
}

}
