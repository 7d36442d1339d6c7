/*
 * Plate that sinks by pressDist while the player is inside its trigger and restores itself when
 * the player leaves. Each player entry also spawns a new instance of the trap prefab at the
 * plate's position. The rest position is stored in Start, and both press and release set the
 * position from that stored value.
 */
using UnityEngine;

//Pressure Plate//
public class PressurePlate : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "PressurePlate";
	private string ver = "2.0";
	
	public bool isDebug;
	
	public GameObject trap;
	
	public float pressDist = 0.1f;
	private Vector3 startPos;
	
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void TriggerTrap()
	{
		if(isDebug)
		{
			Debug.Log (debugScriptName+": Spawning trap...");
		}
		Instantiate (trap, transform.position, Quaternion.identity);
	}
	void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.gameObject.tag == "Player")
		{
			if(isDebug)
			{
				Debug.Log (debugScriptName+": Player triggered pressure plate.");
			}
			// Sets the position from startPos rather than moving it down by pressDist, so the
			// plate never drifts lower. For example, with 0.1 a plate resting at y 2 sits at 1.9
			// however often it is entered.
			transform.position = new Vector3 (startPos.x,startPos.y -pressDist,startPos.z);
			TriggerTrap();
		}
	}
	void OnTriggerExit(Collider otherObj)
	{
		if (otherObj.gameObject.tag == "Player")
		{
			if(isDebug)
			{
				Debug.Log (debugScriptName+": Player stepped off pressure plate.");
			}
			transform.position = startPos;
		}
	}
	
	void Start ()
	{
		if(isDebug)
		{
			Debug.Log (debugScriptName+": Loaded as version #"+ver);
		}
		
		startPos = transform.position;
	}
	
	void FixedUpdate ()
	{
		
	}
	
	void Update ()
	{
		
	}
	#endregion
}
