using UnityEngine;

public class PlayerShuffle : MonoBehaviour {
	
	public bool hasPlayer;
	
	// Use this for initialization
	void Start () {
		hasPlayer = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Other colliders inside the trigger leave the flag alone; only the player's exit clears it.
	/// </summary>
	void OnTriggerStay(Collider col){

	if (col.gameObject.tag == "Player") {			
			hasPlayer = true;
		}
	
	}
	
	void OnTriggerExit(Collider col) {

		if (col.gameObject.tag == "Player") {
			hasPlayer = false;
		}
	
	}
}
