/*
 * Drives a rigidbody from the keyboard on each physics step. W and S push it along its own forward
 * axis, and D and A turn it about the vertical axis.
 */
using UnityEngine;

//Ball//
public class Ball : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "Ball";
	private string ver = "4.1";
	
	public bool isDebug;
	/// <summary>
	/// Serves as both the push force and the turn rate in degrees per second. For example, 50 turns
	/// the ball 50 degrees in one second of held A or D.
	/// </summary>
	public float spd = 50;
	
	public float maxSpd = 100f;
	
	public GameObject cameraMountLookTarget;
	
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void Start ()
	{
		if(isDebug)
		{
			Debug.Log (debugScriptName+": Loaded as version #"+ver);
		}
	}
	
	void FixedUpdate ()
	{
		if (Input.GetKey("w"))
		{
			rigidbody.AddRelativeForce(Vector3.forward*spd);
		}

		if (Input.GetKey("s"))
		{
			rigidbody.AddRelativeForce(Vector3.forward*-spd);
		}

		if (Input.GetKey("d"))
		{
			transform.Rotate(Vector3.up*(spd*Time.deltaTime));//newRotation
		}

		if (Input.GetKey("a"))
		{
			transform.Rotate(Vector3.up*(-spd*Time.deltaTime));//newRotation
		}
	}
	
	void Update ()
	{
		
	}
	#endregion
}
