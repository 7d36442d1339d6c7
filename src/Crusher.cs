using UnityEngine;

//Crusher//
public class Crusher : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "Crusher";
	private string ver = "0.0";
	
	public float startHeight = 10f;
	private bool isLethal = true;
	
	private GameObject liveHolder;
	
	/// <summary>
	/// Set in Start; Update compares Time.time against it, so the crusher lives for timeOut seconds
	/// after spawning.
	/// </summary>
	private float spawnTime;
	public float timeOut;
	
	public bool isDebug;
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.gameObject.tag == "Player")
		{
			if(isDebug)
			{
				Debug.Log (debugScriptName+": Hit the player.");
			}
			// Sent every time the player enters the trigger until the crusher has touched anything
			// else, so re-entering before it lands costs another life.
			if(isLethal)
			{
				liveHolder.SendMessage("ModifyLives", -1);
			}
		}else
		{
			isLethal = false;//Doesn't hurt normal objects.
		}
	}
	
	void Start ()
	{
		if(isDebug)
		{
			Debug.Log (debugScriptName+": Loaded as version #"+ver);
		}
		
		// Local-space move, so a rotated crusher is lifted along its own up axis.
		transform.Translate(new Vector3(0,startHeight,0));//Start higher than arena is supposed to be
		
		liveHolder = GameObject.FindGameObjectWithTag("GameController");
		
		spawnTime = Time.time;
	}
	
	void FixedUpdate ()
	{
		
	}
	
	void Update ()
	{
		// With timeOut left at 0 the crusher is destroyed on its first frame.
		if( Time.time - spawnTime >= timeOut)
		{
			Destroy (gameObject);
		}
	}
	#endregion
}
