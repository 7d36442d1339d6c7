using UnityEngine;

//GravityRotation//
public class GravityRotation : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "GravityRotation";//Put script name here for debugging.
	private string ver = "0.0";//Put version here.
	
	public bool isDebug;
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void RotateDir(int dirI)
	{
		// Values outside 1 to 4 do nothing.
		switch (dirI)
		{
		case 1:
			// Cases 1 and 2 tilt about local X, 3 and 4 about local Z, each by a quarter turn.
			transform.Rotate(new Vector3(90,0,0));
			break;
		case 2:
			transform.Rotate(new Vector3(-90,0,0));
			break;
		case 3:
			transform.Rotate(new Vector3(0,0,90));
			break;
		case 4:
			transform.Rotate(new Vector3(0,0,-90));
			break;
		}
	}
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
		// Number keys only tilt the arena while debugging.
		if(isDebug)
		{
			if(Input.GetKeyDown("1"))
			{
				RotateDir(1);
			}else if	(Input.GetKeyDown("2"))
			{
				RotateDir(2);
			}else if	(Input.GetKeyDown("3"))
			{
				RotateDir(3);
			}else if	(Input.GetKeyDown("4"))
			{
				RotateDir(4);
			}
		}
	}
	#endregion
}
