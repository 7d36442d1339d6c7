using UnityEngine;

//Grenade//
public class Grenade : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "Grenade";
	private string ver = "0.0";
	
	public float minPower = 500f;
	public float maxPower = 1000f;
	public float startHeight = 10f;
	
	private GameObject liveHolder;
	
	public float timer;
	private float startTimer;
	
	public GameObject bang;
	
	
	public bool isDebug;
	//Don't mess with these. Displays in console when exported...
	#region confusing
	void Explode()
	{
		// Costs a life wherever the player is when the timer runs out; distance is not checked.
		liveHolder.SendMessage ("ModifyLives", -1);//Player lose 1 life
		
		// Spawned before Destroy so the sound object takes this position and outlives the grenade.
		Instantiate (bang, transform.position, Quaternion.identity);
		
		Destroy(gameObject);
	}
	
	void Start ()
	{
		if(isDebug)
		{
			Debug.Log (debugScriptName+": Loaded as version #"+ver);
		}
		
		transform.rotation = Random.rotation;//Roll in the dirst when grenade is spawned
		// Applied along the random local forward, so throw direction and strength vary per spawn,
		// between minPower and maxPower.
		rigidbody.AddRelativeForce(0,0,Random.Range(minPower, maxPower));//Adds force forward
		
		liveHolder = GameObject.FindGameObjectWithTag("GameController");
		// World space, because the random rotation would otherwise lift it along a tilted axis.
		transform.Translate(new Vector3(0,startHeight,0),Space.World);//To prevent spawning in the ground
		
		startTimer = Time.time;
	}
	
	void FixedUpdate ()
	{
		
	}
	
	void Update ()
	{
		if( Time.time - startTimer >= timer)
		{
			Explode ();
		}
	}
	#endregion
}
