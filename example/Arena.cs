/*
 * Builds level 1 in the stub scene: most fields make one named, tagged object holding one game
 * script, the constructor adds engine components and links trap prefabs to their plates, and
 * static helpers make the level 0 and 2 buttons.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Level 1, the arena, built from the game's scripts as its scene would hold it.
public class Arena
{
	/// <summary>
	/// Up tags precede down tags, so face i lies on axis i / 2 and is the up face when i is even.
	/// </summary>
	public static readonly string[] faceTags = { "xUp", "xDown", "yUp", "yDown", "zUp", "zDown" };

	/// <summary>
	/// Field initializers run in this order, and Awake runs as each script is added, so an Awake
	/// sees only the objects made above it.
	/// </summary>
	public readonly Resources resources = Make<Resources>("GameController", "GameController");
	public readonly GameObject[] icons = { new GameObject("Life 1") { tag = "life1" }, new GameObject("Life 2") { tag = "life2" }, new GameObject("Life 3") { tag = "life3" } };
	public readonly State state = Make<State>("State");
	public readonly Text scoreText = Make<Text>("Score text", "score");
	public readonly GameObject cam = new GameObject("Camera") { tag = "cam" };
	public readonly Ball ball = Make<Ball>("Player", "Player");
	public readonly BallCameraMount mount = Make<BallCameraMount>("Camera mount");
	public readonly GravityRotation arena = Make<GravityRotation>("Arena");
	public readonly ShiftColid[] faces = faceTags.Select(tag => Make<ShiftColid>("Face " + tag, tag)).ToArray();
	public readonly Score score = Make<Score>("Score");
	public readonly PlayerShuffle shuffle = Make<PlayerShuffle>("Shuffle zone");
	public readonly Life life = Make<Life>("Life");
	public readonly PressurePlate crusherPlate = Make<PressurePlate>("Crusher plate");
	public readonly PressurePlate grenadePlate = Make<PressurePlate>("Grenade plate");
	public readonly CharAnim character = Make<CharAnim>("Character");
	// Not the player: the scripts that check the tag leave it alone.
	public readonly Collider box = Make<Collider>("Box");

	/// <summary>
	/// The body runs after every field initializer: what it adds arrives after each script's Awake
	/// but before Start on the first frame.
	/// </summary>
	public Arena()
	{
		state.gameObject.AddComponent<AudioSource>();
		ball.gameObject.AddComponent<Rigidbody>();
		ball.gameObject.AddComponent<Collider>();
		ball.transform.position = new Vector3(0, 1, 0);
		mount.player = ball.gameObject;
		arena.isDebug = true;
		character.gameObject.AddComponent<Animator>();

		// A prefab stays out of the scene; its Instantiate copies are named Crusher(Clone).
		var crusher = new GameObject("Crusher", prefab: true);
		crusher.AddComponent<Crusher>().timeOut = 1;
		crusherPlate.trap = crusher;
		crusherPlate.transform.position = new Vector3(5, 0, 0);

		var bang = new GameObject("Bang", prefab: true);
		bang.AddComponent<Bang>();
		// Instantiate copies fields, so each Bang copy starts with its sound playing.
		bang.AddComponent<AudioSource>().isPlaying = true;
		var grenade = new GameObject("Grenade", prefab: true);
		grenade.AddComponent<Rigidbody>();
		var fuse = grenade.AddComponent<Grenade>();
		fuse.timer = 1;
		fuse.bang = bang;
		grenadePlate.trap = grenade;
		grenadePlate.transform.position = new Vector3(-5, 0, 0);
	}

	public Collider player => ball.GetComponent<Collider>();

	// Levels 0 and 2 hold a button each.
	public static StartButton Button(string name, int lvlIndexToLoad, bool exit)
	{
		var button = Make<StartButton>(name);
		button.icon = new GameObject("Icon", prefab: true);
		button.lvlIndexToLoad = lvlIndexToLoad;
		button.exit = exit;
		return button;
	}

	public static T Make<T>(string name, string tag = "Untagged") where T : Component, new() =>
		new GameObject(name) { tag = tag }.AddComponent<T>();
}
