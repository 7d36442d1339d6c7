using UnityEngine;

//Bang!//
public class Bang : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "Bang";
	private string ver = "0.0";
	
	
	public bool isDebug;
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
		
	}
	
	void Update ()
	{
		// Relies on the clip playing on awake; if it is not playing by the first Update the object
		// is destroyed at once.
		if(!audio.isPlaying)
		{
			Destroy(gameObject);
		}
	}
	#endregion
}
