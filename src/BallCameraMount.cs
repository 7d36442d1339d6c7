using UnityEngine;

//BallCameraMount//
public class BallCameraMount : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "BallCameraMount";//Put script name here for debugging.
	private string ver = "1.0";//Put version here.
	
	public GameObject player;
	
	public float mouseSensetivity = 5f;
	
	public bool isDebug;
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void Start ()//Called globaly when code run initilazed.
	{
		if(isDebug)//Determines if debugging.
		{
			Debug.Log (debugScriptName+": Loaded as version #"+ver);//If debugging then display...
		}
	}
	
	void FixedUpdate ()
	{
		
	}
	
	void Update ()//Called locally to update code. Similar to FixedUpdate.
	{
		if (player != null) {
			// Orbits the world origin, then the next line snaps to the player, so only the yaw
			// change is kept.
			gameObject.transform.RotateAround(Vector3.zero,Vector3.up, Input.GetAxis("Mouse X")*mouseSensetivity);
			transform.position = player.transform.position;
		}
	}
	#endregion
}
