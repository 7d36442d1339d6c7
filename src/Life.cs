/*
 * Pickup that adds a life when the player collides with it. It removes itself and increments lives
 * on the Resources component of the object tagged GameController, which is looked up once in
 * Start.
 */
using UnityEngine;

//Life//
public class Life : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "Life";
	private string ver = "0.0";
	
	public float minPower = 500f;
	public float maxPower = 1000f;
	public float startHeight = 8f;
	
	public bool isDebug;
	
	private GameObject liveHolder;
	
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void OnCollisionEnter(Collision otherObj)
	{
		if (otherObj.gameObject.tag == "Player")
		{
			Destroy (gameObject);
			// Writes lives directly instead of going through ModifyLives. A count above 3 matches
			// no case in Resources.updateLives, so the icons stay as they were.
			liveHolder.GetComponent<Resources>().lives ++;
			if(isDebug)
			{
				Debug.Log (debugScriptName+": Player got a life.");
			}
		}
	}
	
	void Start ()
	{
		if(isDebug)
		{
			Debug.Log (debugScriptName+": Loaded as version #"+ver);
		}
		
		liveHolder = GameObject.FindGameObjectWithTag("GameController");
	}
	
	void FixedUpdate ()
	{
		
	}
	
	void Update ()
	{
		
	}
	#endregion
}
