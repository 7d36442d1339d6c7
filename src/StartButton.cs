/*
 * Menu button driven by mouse events on its collider. Hovering spawns the icon prefab iconOffset
 * units to its left on x, and leaving destroys that instance. Clicking loads scene lvlIndexToLoad,
 * or quits when exit is set.
 */
using UnityEngine;

//StartButton//
public class StartButton : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "StartButton";
	private string ver = "0.0";
	
	public bool isDebug;
	
	public int lvlIndexToLoad = 1;
	
	public GameObject icon;
	/// <summary>
	/// Keeps the instance made on entry so OnMouseExit can destroy exactly that one.
	/// </summary>
	private Object spawnedIcon;
	public float iconOffset = 30f;
	
	public bool exit = false;
	
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void OnMouseEnter()
	{
		spawnedIcon = Instantiate (icon,new Vector3(transform.position.x -iconOffset,transform.position.y,transform.position.z), Quaternion.Euler (new Vector3 (90,180,0)));
	}
	void OnMouseExit()
	{
		Destroy (spawnedIcon);
	}
	void OnMouseDown()
	{
		if(isDebug)
		{
			Debug.Log (debugScriptName+": Loading lvl...");
		}
		if(exit == false)
		{
			Application.LoadLevel(lvlIndexToLoad);
		}
		else
		{
			Application.Quit ();
		}
	}
	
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
		
	}
	#endregion
}
