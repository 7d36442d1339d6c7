/*
 * xUnit tests that drive each game script in a fresh arena through the stub engine and check
 * positions, velocities, lives, score, gravity, shown faces and the loaded level. The constructor
 * resets the static scene, input, time and level, builds the arena and plays one frame, so every
 * script has had Awake and Start before a test acts. Helpers hold or press keys for one frame,
 * play several frames, and compare vectors to three decimal places.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Each job through the game's scripts, in the arena that the example builds; one class, so the
// engine's static scene is never shared by two tests at once.
public class JobTests
{
	readonly Arena a;

	public JobTests()
	{
		Scene.Reset();
		// State.state is static, so without this it would still point at the previous test's
		// State.
		State.state = null;
		a = new Arena();
		Scene.Frame();
	}

	[Fact]
	public void BallIsPushedAlongItsFacingAndTurned()
	{
		Hold("d");
		Hold("w");
		// Yaw(1) is (0.017, 0, 1.000): a unit velocity along forward turned 1 degree about y, so
		// the push follows the turn made the frame before.
		Near(Yaw(1), a.ball.rigidbody.velocity);
		// Both keys in one frame are expected to cancel the push and the turn.
		Hold("s", "a");
		Near(Vector3.zero, a.ball.rigidbody.velocity);
		Near(Vector3.forward, a.ball.transform.rotation * Vector3.forward);
	}

	[Fact]
	public void CameraMountFollowsThePlayerAndTurnsWithTheMouse()
	{
		a.ball.transform.position = new Vector3(1, 2, 3);
		Input.axes["Mouse X"] = 1;
		Scene.Frame();
		Near(new Vector3(1, 2, 3), a.mount.transform.position);
		Near(Yaw(5), a.mount.transform.rotation * Vector3.forward);
	}

	[Fact]
	public void BangRemovesItselfOnceItsSoundStops()
	{
		// The bang prefab is copied by hand, and a first frame, with the sound still playing, is
		// expected to keep it.
		var bang = (GameObject)Object.Instantiate(a.grenadePlate.trap.GetComponent<Grenade>().bang, Vector3.zero, Quaternion.identity);
		Scene.Frame();
		Assert.Contains(bang, Scene.objects);
		bang.GetComponent<AudioSource>().isPlaying = false;
		Scene.Frame();
		Assert.DoesNotContain(bang, Scene.objects);
	}

	[Fact]
	public void CharacterFollowsVerticalAndJumpsOnlyWhileWalking()
	{
		var animator = a.character.GetComponent<Animator>();
		Input.axes["Vertical"] = 0.5f;
		Press("space");
		Assert.Equal(0.5f, animator.floats["volosity"]);
		Assert.Empty(animator.triggers);
		animator.stateHash = Animator.StringToHash("Base Layer.Walk");
		Press("space");
		Assert.Contains(Animator.StringToHash("Jump"), animator.triggers);
	}

	[Fact]
	public void CrusherSpawnsRaisedHurtsThePlayerUntilItLandsAndTimesOut()
	{
		a.crusherPlate.SendMessage("OnTriggerEnter", a.player);
		Scene.Frame();
		var crusher = Scene.objects.Single(o => o.name == "Crusher(Clone)");
		Near(new Vector3(5, 9.9f, 0), crusher.transform.position);
		crusher.SendMessage("OnTriggerEnter", a.player);
		// The first hit takes lives from 3 to 2; after the box, further hits are expected to cost
		// nothing.
		Assert.Equal(2, a.resources.lives);
		crusher.SendMessage("OnTriggerEnter", a.box);
		crusher.SendMessage("OnTriggerEnter", a.player);
		Assert.Equal(2, a.resources.lives);
		Frames(60);
		Assert.DoesNotContain(crusher, Scene.objects);
	}

	[Fact]
	public void DebugKeysTiltTheArenaAQuarterTurnOnlyWhileDebugging()
	{
		// Expected arena up after keys 1 to 4, pressed in turn, each for one frame, so the tilts
		// add up.
		var ups = new[] { Vector3.forward, Vector3.up, new Vector3(-1, 0, 0), Vector3.up };
		for (var key = 1; key <= 4; key++)
		{
			Press(key.ToString());
			Near(ups[key - 1], a.arena.transform.rotation * Vector3.up);
		}
		a.arena.isDebug = false;
		Press("1");
		Near(Vector3.up, a.arena.transform.rotation * Vector3.up);
	}

	[Fact]
	public void GrenadeIsThrownThenCostsALifeAndLeavesABang()
	{
		a.grenadePlate.SendMessage("OnTriggerEnter", a.player);
		Scene.Frame();
		var grenade = Scene.objects.Single(o => o.name == "Grenade(Clone)");
		var at = grenade.transform.position;
		Near(new Vector3(-5, 9.9f, 0), at);
		var velocity = grenade.GetComponent<Rigidbody>().velocity;
		Assert.NotEqual(Quaternion.identity, grenade.transform.rotation);
		var facing = grenade.transform.rotation * Vector3.forward;
		// The dot product gives the velocity along the facing; the range is a force of 500 to 1000
		// over one 0.02 s step with mass 1, and Near then checks nothing lies off the facing.
		var speed = velocity.x * facing.x + velocity.y * facing.y + velocity.z * facing.z;
		Assert.InRange(speed, 500 * 0.02f, 1000 * 0.02f);
		Near(facing * speed, velocity);
		Frames(60);
		Assert.Equal(2, a.resources.lives);
		Assert.DoesNotContain(grenade, Scene.objects);
		Near(at, Scene.objects.Single(o => o.name == "Bang(Clone)").transform.position);
	}

	[Fact]
	public void PickupGivesThePlayerALife()
	{
		a.life.SendMessage("OnCollisionEnter", new Collision { gameObject = a.box.gameObject });
		Scene.Frame();
		Assert.Equal(3, a.resources.lives);
		Assert.Contains(a.life.gameObject, Scene.objects);
		a.life.SendMessage("OnCollisionEnter", new Collision { gameObject = a.player.gameObject });
		Scene.Frame();
		Assert.Equal(4, a.resources.lives);
		Assert.DoesNotContain(a.life.gameObject, Scene.objects);
	}

	[Fact]
	public void ShuffleZoneTellsWhetherThePlayerIsInside()
	{
		a.shuffle.SendMessage("OnTriggerStay", a.player);
		a.shuffle.SendMessage("OnTriggerStay", a.box);
		a.shuffle.SendMessage("OnTriggerExit", a.box);
		Assert.True(a.shuffle.hasPlayer);
		a.shuffle.SendMessage("OnTriggerExit", a.player);
		Assert.False(a.shuffle.hasPlayer);
	}

	[Fact]
	public void PlateSinksAndSpawnsItsTrapUnderThePlayerOnly()
	{
		a.crusherPlate.SendMessage("OnTriggerEnter", a.box);
		Assert.DoesNotContain(Scene.objects, o => o.name == "Crusher(Clone)");
		a.crusherPlate.SendMessage("OnTriggerEnter", a.player);
		Near(new Vector3(5, -0.1f, 0), a.crusherPlate.transform.position);
		Assert.Contains(Scene.objects, o => o.name == "Crusher(Clone)");
		a.crusherPlate.SendMessage("OnTriggerExit", a.player);
		Near(new Vector3(5, 0, 0), a.crusherPlate.transform.position);
	}

	[Fact]
	public void LivesShowAsIconsAndNoneLeftLoadsLevelTwo()
	{
		foreach (var icon in a.icons)
		{
			icon.SetActive(false);
		}
		// Lives 3 down to 0: with 2, the icons are expected as true, true, false, and only at 0 is
		// level 2 loaded.
		for (var lives = 3; lives >= 0; lives--)
		{
			Scene.Frame();
			Assert.Equal(new[] { lives > 0, lives > 1, lives > 2 }, a.icons.Select(i => i.activeSelf));
			Assert.Equal(lives > 0 ? 0 : 2, Application.loadedLevel);
			a.resources.SendMessage("ModifyLives", -1);
		}
		Assert.Equal(new[] { a.state.gameObject }, Scene.objects);
	}

	[Fact]
	public void PlayerPassingAddsOneToTheScore()
	{
		a.score.SendMessage("OnTriggerEnter", a.box);
		a.score.SendMessage("OnTriggerEnter", a.player);
		Assert.Equal(1, a.state.score);
	}

	[Theory]
	[InlineData(0), InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5)]
	public void TouchedFaceTurnsGravityTowardsIt(int face)
	{
		a.faces[face].SendMessage("OnTriggerStay", a.player);
		// The face index is also the Direction value, per faceTags' order.
		Assert.Equal((Direction)face, a.state.dir);
		Assert.Equal(90, a.state.orien);
	}

	[Fact]
	public void TouchedFaceRestsDelayTimeSecondsThenCountsOnFromZero()
	{
		// State left out, so that the touched face stays shown.
		a.state.gameObject.SetActive(false);
		var face = a.faces[0];
		face.SendMessage("OnTriggerStay", a.player);
		// 90 frames are 1.8 s; the second touch must leave orien at 90.
		Frames(90);
		face.SendMessage("OnTriggerStay", a.player);
		Assert.Equal(90, a.state.orien);
		// 20 more frames bring 2.2 s in all, after which a touch is expected to step orien from
		// 270 to 0.
		Frames(20);
		a.state.orien = 270;
		face.SendMessage("OnTriggerStay", a.player);
		Assert.Equal(0, a.state.orien);
	}

	[Fact]
	public void ButtonShowsItsIconThenLoadsOrQuits()
	{
		var button = Arena.Button("Start", 1, false);
		button.transform.position = new Vector3(0, 5, 0);
		button.SendMessage("OnMouseEnter");
		var icon = Scene.objects.Single(o => o.name == "Icon(Clone)");
		// The icon is expected 30 to the left of the button at (0, 5, 0).
		Near(new Vector3(-30, 5, 0), icon.transform.position);
		button.SendMessage("OnMouseExit");
		Scene.Frame();
		Assert.DoesNotContain(icon, Scene.objects);
		button.SendMessage("OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(Application.quitRequested);
		button.exit = true;
		button.SendMessage("OnMouseDown");
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData(0), InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5)]
	public void StateTurnsGravityAndHidesTheFacesOnItsAxis(int dir)
	{
		a.state.dir = (Direction)dir;
		Scene.Frame();
		var gravity = new float[3];
		// dir / 2 picks the axis and an even dir gives +20; for 3, yDown, gravity is (0, -20, 0)
		// and faces 2 and 3 are hidden.
		gravity[dir / 2] = dir % 2 == 0 ? 20 : -20;
		Near(new Vector3(gravity[0], gravity[1], gravity[2]), Physics.gravity);
		Assert.Equal(Enumerable.Range(0, 6).Select(f => f / 2 != dir / 2), a.faces.Select(f => f.gameObject.activeSelf));
	}

	[Fact]
	public void StateShowsTheScoreAndOutlivesLevelLoads()
	{
		a.state.score = 7;
		Scene.Frame();
		Assert.Equal("7", a.scoreText.text);
		Application.LoadLevel(1);
		Arena.Make<State>("State");
		var text = Arena.Make<UnityEngine.UI.Text>("Score text", "score");
		Scene.Frame();
		// The second State's object is expected gone after the frame; only the kept State and the
		// new text remain.
		Assert.Equal(new[] { a.state.gameObject, text.gameObject }, Scene.objects);
		Assert.Same(a.state, State.state);
		Assert.Equal("7", text.text);
	}

	/// <summary>
	/// A unit vector in the x-z plane, turned the given degrees from +z towards +x.
	/// </summary>
	static Vector3 Yaw(float degrees) =>
		new Vector3(System.MathF.Sin(degrees * System.MathF.PI / 180), 0, System.MathF.Cos(degrees * System.MathF.PI / 180));

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Precision 3 rounds both values to three decimal places before comparing.
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	static void Hold(params string[] keys)
	{
		Input.held.UnionWith(keys);
		Scene.Frame();
		Input.held.Clear();
	}

	static void Press(string key)
	{
		// Frame clears the pressed set at its end, so the key counts for that frame alone.
		Input.down.Add(key);
		Scene.Frame();
	}

	static void Frames(int count)
	{
		for (var i = 0; i < count; i++)
		{
			Scene.Frame();
		}
	}
}
