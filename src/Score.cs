using UnityEngine;

public class Score : MonoBehaviour
{

	public bool triggered;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter(Collider col){
		//'getting reference' from singleton class
		if (col.gameObject.tag == State.state.player.gameObject.tag)
		{
			State.state.score ++;
		}
	}

}
