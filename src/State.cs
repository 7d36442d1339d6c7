/*
 * Keeps one shared game state across scenes and applies the current gravity direction each frame.
 * The first State to wake becomes the static instance and survives scene loads, and later copies
 * destroy themselves. Other scripts set dir. Update then hides the two cube groups on that axis,
 * shows the other four, points Physics.gravity along the axis and writes score to the text.
 */
using UnityEngine;

public enum Direction
	{
		xUp, xDown, yUp, yDown, zUp, zDown
	}

public class State : MonoBehaviour
{
	public static State state;
	/// <summary>
	/// Gravity magnitude; for example, dir zDown gives Physics.gravity of (0, 0, -20).
	/// </summary>
	public static float GRAVITY = 20;

	public GameObject player;
	public GameObject cam;
	public float orien;
	public int score;
	public GameObject scoreUI;
	public AudioSource shufSound;

	public Direction dir;

	public GameObject[] xUp;
	public GameObject[] xDown;
	public GameObject[] yUp;
	public GameObject[] yDown;
	public GameObject[] zUp;
	public GameObject[] zDown;

	void Awake()
	{	
		if(state == null)
		{
			// Score is zeroed only when the first instance is adopted, and Start does not touch
			// it, so it carries over between levels.
			score = 0;
			DontDestroyOnLoad (gameObject);
			state = this;
		}

		else if (state != this) {
			// Removes the duplicate's whole GameObject, so only the kept instance's Update runs.
			Destroy (gameObject);
		}



	}

	void OnLevelWasLoaded(int level)
	{
		// Also resets dir to yDown, so each level begins with gravity pointing down y.
		Start ();
	}

	// Use this for initialization
	void Start ()
	{
		// Runs again on the kept instance after each level load, so the new scene's objects are found.
		shufSound = audio;
		dir = Direction.yDown;
		player = GameObject.FindGameObjectWithTag ("Player");
		scoreUI = GameObject.FindGameObjectWithTag ("score");
		cam = GameObject.FindGameObjectWithTag ("cam");
		//basically just finding the stupid cubes and switching them in update
		xUp = GameObject.FindGameObjectsWithTag("xUp");
		xDown = GameObject.FindGameObjectsWithTag("xDown");
		yUp = GameObject.FindGameObjectsWithTag("yUp");
		yDown = GameObject.FindGameObjectsWithTag("yDown");
		zUp = GameObject.FindGameObjectsWithTag ("zUp");
		zDown = GameObject.FindGameObjectsWithTag ("zDown");

	}
	
		// Update is called once per frame
		void Update ()
		{
		scoreUI.gameObject.GetComponent<UnityEngine.UI.Text> ().text = score.ToString();//score always rendering
		// The axis alone decides which groups are hidden. For example, xUp and xDown both hide the
		// x groups and differ only in the sign of gravity.
		switch (dir)//switch not only textures but also gravity
		{
		case Direction.xUp:
			objDisable (state.xUp);
			objDisable (state.xDown);
			objEnable (state.yUp);
			objEnable (state.yDown);
			objEnable (state.zUp);
			objEnable (state.zDown);
			Physics.gravity = new Vector3 (State.GRAVITY,0,0);
			break;
		case Direction.xDown:
			objDisable (state.xUp);
			objDisable (state.xDown);
			objEnable (state.yUp);
			objEnable (state.yDown);
			objEnable (state.zUp);
			objEnable (state.zDown);
			Physics.gravity = new Vector3 (-State.GRAVITY, 0, 0);
			break;
		case Direction.yUp:
			objEnable (state.xUp);
			objEnable (state.xDown);
			objDisable (state.yUp);
			objDisable (state.yDown);
			objEnable (state.zUp);
			objEnable (state.zDown);
			Physics.gravity = new Vector3 (0, State.GRAVITY, 0);

			break;
		case Direction.yDown:
			objEnable (state.xUp);
			objEnable (state.xDown);
			objDisable (state.yUp);
			objDisable (state.yDown);
			objEnable (state.zUp);
			objEnable (state.zDown);
			Physics.gravity = new Vector3 (0, -State.GRAVITY,0);
			break;
		case Direction.zUp:
			objEnable (state.xUp);
			objEnable (state.xDown);
			objEnable (state.yUp);
			objEnable (state.yDown);
			objDisable (state.zUp);
			objDisable (state.zDown);
			Physics.gravity = new Vector3 (0, 0, State.GRAVITY);
			break;
		case Direction.zDown:
			objEnable (state.xUp);
			objEnable (state.xDown);
			objEnable (state.yUp);
			objEnable (state.yDown);
			objDisable (state.zUp);
			objDisable (state.zDown);
			Physics.gravity = new Vector3 (0, 0, -State.GRAVITY);
			break;
		}
		}
	/// <summary>
	/// SetActive deactivates the whole object, so hidden cubes also stop colliding and running
	/// their scripts, not just rendering.
	/// </summary>
	void objDisable(GameObject[] objects)
	{
		foreach(GameObject gameobject in objects)//step though objects and removal the renderer/texture
		{
			gameobject.SetActive (false);
		}
	}
	void objEnable(GameObject[] objects)
	{
		foreach(GameObject gameobject in objects)
		{
			gameobject.SetActive (true);
		}
	}
}
