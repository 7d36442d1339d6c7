/*
 * Trigger whose own tag names a gravity direction. When the player's rigidbody stays inside it, it
 * writes that direction into the shared State and adds 90 to orien, wrapping to 0 at 360. After
 * firing it goes inactive until Update counts the delay down.
 */
using UnityEngine;


public class ShiftColid : MonoBehaviour
{
	static float delayTime = 2;
	string taged;
	float delay = delayTime;
	public bool isActive = true;
	// Use this for initialization
	void Start ()
	{
		taged = gameObject.tag;
		isActive = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!isActive)//if touched already, delay for few seconds
		{
			// Rearms only once delay drops below zero, so the wait is slightly longer than
			// delayTime, and then resets delay for the next firing.
			if(delay < 0)
			{
				isActive = true;
				delay = delayTime;
			}
			else
				delay -= Time.deltaTime;
		}
	}

	void OnTriggerStay(Collider col)
	{
		if (isActive && col.rigidbody.gameObject.tag == "Player") 
		{
			isActive = false;

			if (taged == "yUp") {
				State.state.dir = Direction.yUp;
				State.state.orien += 90;
			}
			else if (taged == "yDown") {
				State.state.dir = Direction.yDown;
				State.state.orien += 90;
			}
			else if (taged == "xUp") {
				State.state.dir = Direction.xUp;
				State.state.orien += 90;
			}
			else if (taged == "xDown") {
				State.state.dir = Direction.xDown;
				State.state.orien += 90;
			}
			else if (taged == "zUp") {
				State.state.dir = Direction.zUp;
				State.state.orien += 90;
			}
			else if (taged == "zDown") {
				State.state.dir = Direction.zDown;
				State.state.orien += 90;
			}

			// For example, orien 270 plus 90 reaches 360 and becomes 0.
			if (State.state.orien >= 360) {
				State.state.orien = 0;
			}
		}
	}

}
