/*
 * Plays the game's scripts through the menu, the arena and the game-over level as a console run:
 * it builds each level's objects, drives Scene.Frame with keys and axes set in Input, sends by
 * hand the trigger, collision and mouse messages physics would deliver, and prints what changed.
 * Held keys and axes persist until cleared, while Frame empties only the pressed-this-frame set,
 * so each step clears its input after its frame. The exit code is 0 only when a quit was
 * requested.
 */
using System;
using System.Linq;
using UnityEngine;

// The engine's part: builds each level, plays frames with scripted input, delivers the contacts
// that the physics engine would, and prints what the scripts computed.

// Level 0, the menu.
var start = Arena.Button("Start", 1, false);
// This first frame runs Start on the scene's scripts before any mouse message.
Scene.Frame();
start.SendMessage("OnMouseEnter");
Console.WriteLine("menu: pointer over Start, icon at " + Find("Icon(Clone)").transform.position);
start.SendMessage("OnMouseExit");
// Destroy only marks objects; they leave the scene at the end of this frame, before the count.
Scene.Frame();
Console.WriteLine("menu: pointer off Start, icons left: " + Count("Icon(Clone)"));
start.SendMessage("OnMouseDown");
Console.WriteLine("menu: Start clicked, level " + Application.loadedLevel);

// Level 1, the arena.
var a = new Arena();
Scene.Frame();
Report("level 1 started");

// Each Hold keeps one key down for exactly one frame.
Hold("w");
Console.WriteLine("ball: w one tick, velocity " + a.ball.rigidbody.velocity);
Hold("d");
Console.WriteLine("ball: d one tick, facing " + a.ball.transform.rotation * Vector3.forward);
Hold("s");
Console.WriteLine("ball: s one tick, velocity " + a.ball.rigidbody.velocity);
Hold("a");
Console.WriteLine("ball: a one tick, facing " + a.ball.transform.rotation * Vector3.forward);

a.ball.transform.position = new Vector3(1, 1, 2);
Input.axes["Mouse X"] = 1;
Scene.Frame();
// Axes persist across frames, so they are cleared once the frame has read them.
Input.axes.Clear();
Console.WriteLine("camera mount: player moved, mouse X 1: at " + a.mount.transform.position + ", facing " + a.mount.transform.rotation * Vector3.forward);

var animator = a.character.GetComponent<Animator>();
// The animator reports this hash as its current state, as if the Walk state were playing.
animator.stateHash = Animator.StringToHash("Base Layer.Walk");
Input.axes["Vertical"] = 1;
Input.down.Add("space");
Scene.Frame();
Input.axes.Clear();
Console.WriteLine("character: Vertical 1 and space in Walk: volosity " + animator.floats["volosity"] + ", Jump triggered " + animator.triggers.Contains(Animator.StringToHash("Jump")));

Input.down.Add("1");
Scene.Frame();
Console.WriteLine("arena: key 1, arena up " + a.arena.transform.rotation * Vector3.up);

a.score.SendMessage("OnTriggerEnter", a.box);
a.score.SendMessage("OnTriggerEnter", a.player);
Scene.Frame();
Console.WriteLine("score: a box then the player pass, score text " + a.scoreText.text);

a.shuffle.SendMessage("OnTriggerStay", a.player);
Console.Write("shuffle zone: player inside " + a.shuffle.hasPlayer);
a.shuffle.SendMessage("OnTriggerExit", a.player);
Console.WriteLine(", player gone " + a.shuffle.hasPlayer);

// faces follows faceTags, so index 0 is the xUp face.
var xUp = a.faces[0];
xUp.SendMessage("OnTriggerStay", a.player);
Scene.Frame();
xUp.SendMessage("OnTriggerStay", a.player);
Report("face xUp touched twice, orien " + a.state.orien + ", direction " + a.state.dir);

// Collisions are built by hand, with only their gameObject set.
a.life.SendMessage("OnCollisionEnter", new Collision { gameObject = a.box.gameObject });
a.life.SendMessage("OnCollisionEnter", new Collision { gameObject = a.player.gameObject });
Scene.Frame();
Report("life pickup hit by a box then the player, pickup left " + (Find("Life") != null));

a.crusherPlate.SendMessage("OnTriggerEnter", a.box);
a.crusherPlate.SendMessage("OnTriggerEnter", a.player);
Scene.Frame();
var crusher = Find("Crusher(Clone)");
Console.WriteLine("crusher plate: a box then the player step on, plate at " + a.crusherPlate.transform.position + ", crushers " + Count("Crusher(Clone)") + " at " + crusher.transform.position);
crusher.SendMessage("OnTriggerEnter", a.player);
crusher.SendMessage("OnTriggerEnter", a.box);
crusher.SendMessage("OnTriggerEnter", a.player);
a.crusherPlate.SendMessage("OnTriggerExit", a.player);
Report("crusher hit the player, landed on a box, then the player walked in, plate back at " + a.crusherPlate.transform.position);
// 60 frames of 0.02 s add 1.2 s, past the crusher's timeOut of 1.
Frames(60);
Console.WriteLine("crusher: after its timeOut, crushers " + Count("Crusher(Clone)"));

a.grenadePlate.SendMessage("OnTriggerEnter", a.player);
Scene.Frame();
var grenade = Find("Grenade(Clone)");
var grenadeAt = grenade.transform.position;
Console.WriteLine("grenade: thrown from " + grenadeAt + ", velocity " + grenade.GetComponent<Rigidbody>().velocity + ", facing " + grenade.transform.rotation * Vector3.forward);
// Again 1.2 s, past the grenade's timer of 1.
Frames(60);
var bang = Find("Bang(Clone)");
Report("grenade: after its timer, grenades " + Count("Grenade(Clone)") + ", bang at " + bang.transform.position);
bang.GetComponent<AudioSource>().isPlaying = false;
Scene.Frame();
Console.WriteLine("bang: sound stopped, bangs " + Count("Bang(Clone)"));

a.crusherPlate.SendMessage("OnTriggerEnter", a.player);
Scene.Frame();
crusher = Find("Crusher(Clone)");
// Ends only once the scripts bring lives to 0; each pass sends one more crusher hit.
while (a.resources.lives > 0)
{
	crusher.SendMessage("OnTriggerEnter", a.player);
}
Scene.Frame();
// What survives the level load is listed, since LoadLevel removes every object not kept on load.
Console.WriteLine("crusher: re-entered until no lives left, lives " + a.resources.lives + ", icons " + Icons() + ", level " + Application.loadedLevel + ", kept: " + string.Join(" ", Scene.objects.Select(o => o.name)));

// Level 2, game over: its scene holds another State, the score text and a quit button.
Arena.Make<State>("State");
var finalScore = Arena.Make<UnityEngine.UI.Text>("Score text", "score");
var quit = Arena.Button("Quit", 0, true);
Scene.Frame();
Console.WriteLine("level 2: States " + Scene.objects.Count(o => o.GetComponent<State>() != null) + ", the first kept " + (State.state == a.state) + ", score text " + finalScore.text);
quit.SendMessage("OnMouseDown");
Console.WriteLine("level 2: Quit clicked, quitting " + Application.quitRequested + ", level " + Application.loadedLevel);
return Application.quitRequested ? 0 : 1;

void Hold(string key)
{
	Input.held.Add(key);
	Scene.Frame();
	Input.held.Clear();
}

void Frames(int count)
{
	for (var i = 0; i < count; i++)
	{
		Scene.Frame();
	}
}

// Prefabs are not in Scene.objects, so only scene copies are found; null when none matches.
GameObject Find(string name) => Scene.objects.Find(o => o.name == name);

int Count(string name) => Scene.objects.Count(o => o.name == name);

string Icons() => "[" + string.Join(" ", a.icons.Where(i => i.activeSelf).Select(i => i.tag)) + "]";

void Report(string what) => Console.WriteLine(what + ": lives " + a.resources.lives + ", icons " + Icons() + ", score " + a.state.score
	+ ", gravity " + Physics.gravity + ", faces shown " + string.Join(" ", a.faces.Where(f => f.gameObject.activeSelf).Select(f => f.gameObject.tag)));
