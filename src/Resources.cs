/*
 * Holds the player's life count and shows it through three icon objects found by tag in Start.
 * Other scripts change the count by sending ModifyLives, which reaches this private method, or by
 * writing lives directly. Each frame, Update redraws the icons and loads scene index 2 once lives
 * reach zero or below.
 */
using UnityEngine;

//Resources//
public class Resources : MonoBehaviour
{
	//Properties.
	private string debugScriptName = "Resources";
	private string ver = "0.0";
	
	public bool isDebug;
	
	//starter
	public int lives = 3;

	//game obj
	public GameObject life1;
	public GameObject life2;
	public GameObject life3;
	private void ModifyLives(int amount)
	{
		lives += amount;
		
		if (isDebug)
		{
			Debug.Log (debugScriptName+": Player lives are now "+lives+".");	
		}
	}
	
	void Start ()
	{
		life1 = GameObject.FindGameObjectWithTag ("life1");
		life2 = GameObject.FindGameObjectWithTag ("life2");
		life3 = GameObject.FindGameObjectWithTag ("life3");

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
		updateLives();
		 
		if(lives <= 0)
		{
			Application.LoadLevel(2);
		}
	}
	
	/// <summary>
	/// Counts outside 0 to 3 match no case, so the icons keep their last state.
	/// </summary>
	void updateLives(){
		switch(lives){
		case 0:
			life1.SetActive (false);
			life2.SetActive (false);
			life3.SetActive (false);
			break;
		case 1:
			life1.SetActive (true);
			life2.SetActive (false);
			life3.SetActive (false);
			break;
		case 2:
			life1.SetActive (true);
			life2.SetActive (true);
			life3.SetActive (false);
			break;
		case 3:
			life1.SetActive (true);
			life2.SetActive (true);
			life3.SetActive (true);
			break;
		}
	}
}
