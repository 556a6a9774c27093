using UnityEngine;

/// <summary>
/// Clears the level when the player touches this trigger after both guards are destroyed.
/// </summary>
public class BagLevel1Condition : MonoBehaviour {

    public GameObject enemy1, enemy2;
    
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
      
	}

    void OnTriggerEnter(Collider other)
    {
        // Both fields must be null, so a guard left unassigned counts as already gone.
        if (other.gameObject.tag == "Player" && enemy1 == null && enemy2 == null)
        {
            GameManager.LevelCleared = true;
        }
    }
}
