using UnityEngine;

public class changecolor : MonoBehaviour {

	public Renderer rend;
	public Color colorStart;
	public Color colorEnd;
	public float duration = 2.0F;
	
	void Start()
	{
		rend = GetComponent<Renderer>();
	}
	void Update()
	{
		// With duration 2, lerp runs 0 to 1 and back every 2 seconds.
		float lerp = Mathf.PingPong(Time.time, duration / 2) / (duration / 2);
		rend.material.color = Color.Lerp(colorStart, colorEnd, lerp);
	}
}
