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
		// With duration 2, lerp runs 0 to 0.5 and back every 2 seconds.
		float lerp = Mathf.PingPong(Time.time, duration / 2) / duration;
		rend.material.color = Color.Lerp(colorStart, colorEnd, lerp);
	}
}
