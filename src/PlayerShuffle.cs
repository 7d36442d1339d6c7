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
	/// Any other collider inside the trigger clears the flag, even while the player is still
	/// inside.
	/// </summary>
	void OnTriggerStay(Collider col){

	if (col.gameObject.tag == "Player") {			
			hasPlayer = true;
		} else {
			hasPlayer = false;
		}
	
	}
	
	void OnTriggerExit(Collider col) {

		if (col.gameObject.tag == "Player") {
			hasPlayer = false;
		}
	
	}
}
