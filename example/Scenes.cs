// The start's scenes, built in code as Unity would load them: the objects, names, tags, colliders,
// sounds, prefabs and children that the scripts in src/ look for. Art is blank placeholders.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The order must match the builders in Load, since Load picks the builder at the same index,
	/// and the host turns a level number that a script asks for into the name at that index, so 0
	/// is level and 5 is water.
	/// </summary>
	public static readonly string[] names = { "level", "credits", "pleyer", "glide", "samples", "water" };

	public static void Load(string name)
	{
		// Clearing first empties the objects, input, GUI record, log and any pending level or quit
		// request, so nothing from the previous scene keeps running; Time.time is not reset.
		Scene.Clear();
		// The name must be one of names; the index found here both selects the builder and is what
		// scripts read as loadedLevel.
		Application.loadedLevel = Array.IndexOf(names, name);
		new Action[] { Level, Credits, Pleyer, Glide, Samples, Water }[Application.loadedLevel]();
	}

	/// <summary>
	/// The GameObject constructor adds the object to Scene.objects, so every placed object starts
	/// and takes part in physics from the next Frame call.
	/// </summary>
	static GameObject Place(string name, float x, float y, float z = 0)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	// A box as deep as the level; a trigger also gets an AudioSource for its sounds.
	static GameObject Box(GameObject o, float width, float height, bool trigger = false)
	{
		var box = o.AddComponent<Collider>();
		box.size = new Vector3(width, height, 20);
		box.isTrigger = trigger;
		if (trigger) o.AddComponent<AudioSource>();
		return o;
	}

	// Triggers stand just above the floor, where Jackie runs through them.
	static GameObject Trigger(string name, float x) => Box(Place(name, x, 1), 1, 2, true);

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static Texture2D Blank(string name) => new Texture2D(256, 64) { name = name };

	static GameObject MainCamera(float x, float y, float size)
	{
		var view = Place("Main Camera", x, y, -10);
		view.tag = "MainCamera";
		// ScreenToWorldPoint scales by 2 × size / Screen.height: size 8 on the 600-pixel screen
		// gives about 0.027 world units per pixel.
		view.AddComponent<Camera>().orthographicSize = size;
		return view;
	}

	static void Level()
	{
		// Centred at x 70 and 170 wide, the floor runs from x -15 to 155 with its top at y -0.5,
		// under every trigger and the lantern.
		Box(Place("floor", 70, -1), 170, 1);
		Box(Place("wall", -8, 2), 1, 4);

		// Prefabs are kept out of Scene.objects, so their scripts never start or update and their
		// colliders never touch; only the clones that Instantiate makes from them take part.
		var explosion = Scene.Prefab("explosion");
		explosion.AddComponent<AudioSource>();
		explosion.AddComponent<explode>().death = Clip("death");
		var fly = Box(Scene.Prefab("fly"), 0.5f, 0.5f);
		fly.AddComponent<AudioSource>();
		var firefly = fly.AddComponent<firefly>();
		firefly.explosion = explosion;
		firefly.regenerate = Clip("regenerate");
		firefly.flugBost = 10;

		// With the controller's default unit size, Jackie at the origin spans y -0.5 to 0.5:
		// resting on the floor's top without overlapping it, because the overlap test is strict,
		// and overlapping each trigger, whose centre is 1 above against a reach of 1.5.
		var jackie = Place("Jackie", 0, 0);
		jackie.AddComponent<CharacterController>();
		jackie.AddComponent<AudioSource>();
		var run = jackie.AddComponent<movement2DXbox>();
		run.fluga = fly;
		run.maxHastighet = 8;
		run.broms = 0.9f;
		run.luftBroms = 0.95f;
		run.acceleration = 1.1f;
		run.luftAcceleration = 1.05f;
		run.neråtFart = 5;
		run.neråtAcceleration = 1.1f;
		run.minHoppHöjd = 8;
		run.uppDiAcceleration = 1.5f;
		run.shootSound = Clip("shoot");
		run.jumpSound = Clip("jump");
		run.gather = Clip("gather");
		var sprite = Place("Jackie_sprites_run(v.6)_0", 0, 0);
		// As a child, the sprite is shifted by every change to Jackie's position, but Jackie's
		// rotation and scale do not reach it.
		sprite.transform.parent = jackie.transform;
		sprite.AddComponent<Animator>().Play("Base Layer.Idle");
		sprite.AddComponent<AnimateCharacter>();

		var ui = Place("Interface", 0, 0);
		ui.AddComponent<AudioSource>().volume = 0;
		var face = ui.AddComponent<gameInterface>();
		face.overBanner = Blank("overBanner");
		face.clearBanner = Blank("clearBanner");
		face.fireBg = Blank("fireBg");
		face.fliesLeft = 3;
		face.levelToLoad = "credits";
		face.resetLevel = "level";
		face.overSound = Clip("over");
		face.completeSound = Clip("complete");
		face.fadeSpeed = 0.5f;
		face.inSpeed = 0.5f;
		Place("backSound", 0, 0).AddComponent<AudioSource>();

		var view = MainCamera(0, 2, 8);
		var follow = view.AddComponent<cameraCont>();
		follow.spelare1 = jackie;
		follow.startY = 2;
		follow.followSpeed = 2;
		var back = Place("background", 0, 2, 10).AddComponent<backCont>();
		back.spelare1 = jackie;
		back.cameran = view;

		var box = Place("infoBox", 5, 4);
		box.transform.localScale = Vector3.zero;
		var info = Trigger("info", 5).AddComponent<infoTrigger>();
		info.infoBox = box;
		info.toSize = 2;

		var stay = Trigger("stay", 10).AddComponent<StayInstantiate>();
		stay.addObject = Scene.Prefab("crate");
		stay.customPosition = new Vector3(0, 3, 0);

		Trigger("breaker", 15).AddComponent<TriggerDestroy>().gårSönder = Place("glass", 15, 4);

		var turn = Trigger("turner", 20).AddComponent<TriggerRotation>();
		turn.rotera = Place("gate", 20, 4);
		turn.vinkel = 90;
		turn.fart = 5;
		turn.roteraBack = true;

		var swing = Trigger("swinger", 25).AddComponent<TriggerMoveLop>();
		swing.linkedObject = Place("swing", 25, 5);
		swing.speed = 2;
		swing.distensX = 3;
		swing.distensY = 2;
		var swing2 = Trigger("swinger2", 30).AddComponent<TriggerMoveLop2>();
		swing2.linkedObject = Place("swing2", 30, 5);
		swing2.speed = 2;
		swing2.distensX = 3;
		swing2.distensY = 2;

		// A lift set in the floor; standing on its deck (tagged Platform) raises it, and Jackie rides.
		var lift = Box(Place("lift", 36, -1), 4, 1);
		// The deck spans y 0 to 1 across x 34 to 38, so Jackie standing at y 0 overlaps it;
		// parenting it after both are placed keeps its 1.5 offset above the lift as the lift
		// moves.
		var deck = Box(Place("deck", 36, 0.5f), 4, 1, true);
		deck.tag = "Platform";
		deck.transform.parent = lift.transform;
		var mover = deck.AddComponent<TriggerMove>();
		mover.linkedObject = lift;
		mover.speed = 2;
		mover.target = new Vector3(0, 4, 0);
		mover.activeSound = Clip("lift");

		var sun = Scene.Prefab("SolFölj");
		sun.AddComponent<Light>();
		var rise = sun.AddComponent<SolFölja>();
		rise.acce = 1.01f;
		rise.ljusi = new Color(1, 0.8f, 0.4f);
		var dawn = Trigger("dawn", 45).AddComponent<TriggerInstantiate>();
		dawn.skapa = sun;
		dawn.customPosition = new Vector3(0, 3, 0);
		dawn.activate = Clip("dawn");

		Trigger("hurt", 55).AddComponent<TriggerHurt>().hurt = Clip("hurt");
		Trigger("pit", 60).AddComponent<DestroyObjectOnTrigger>();
		Trigger("kill", 65).AddComponent<TriggerKill>();
		Trigger("goal", 70).AddComponent<TriggerComplete>();
		Trigger("door", 75).AddComponent<loadSceneTrigger>().scene = "credits";
		Trigger("exit", 80).AddComponent<triggerExit>();
		Place("lantern", 85, 3).AddComponent<lantern>();
	}

	static void Credits() => Place("credits", 0, 0).AddComponent<creditsGoBack>().scene = "level";

	static void Pleyer()
	{
		Box(Place("floor", 0, -1), 40, 1);
		var body = Place("player", 0, 0);
		body.AddComponent<CharacterController>();
		var player = body.AddComponent<pleyer>();
		player.maxHealth = 100;
		player.speed = 5;
		player.gravety = 20;
		player.jump = 8;
		player.jumpP = 10;
		// The bullet is a scene object, not a prefab, so its own script starts and updates from
		// the first frame.
		var bullet = Place("bullet", 0, 3);
		bullet.AddComponent<bulletMove>();
		Place("shooter", 0, 5).AddComponent<test>().go = bullet;
	}

	static void Glide()
	{
		var glider = Place("glider", 0, 0);
		var model = Place("model", 0, 0);
		model.transform.parent = glider.transform;
		model.AddComponent<Body>();
		var move = glider.AddComponent<spelMovementXbox>();
		move.Horizontal = "Horizontal";
		move.Vertical = "Vertical";
		move.rotation = 90;
		move.Object1 = model;
		var punch = glider.AddComponent<Attack>();
		punch.player = model;
		punch.playerRange = 4;
		// Named target 2, target 3.5, target -2 and target 6 under the host's invariant culture;
		// at distances 2, 3.5, 2 and 6 from the model, three lie within the playerRange of 4.
		foreach (var x in new[] { 2f, 3.5f, -2f, 6f }) Place("target " + x, x, 0).tag = "Target";
		var make = glider.AddComponent<Create>();
		make.player = model;
		make.iceBlock = Scene.Prefab("ice block");
		make.iceAmount = 2;
		make.maxAmount = 2;
		make.distance = 3;
	}

	static void Samples()
	{
		Place("mover", 0, 0).AddComponent<MoveSample>();
		Place("rotator", 0, 3).AddComponent<RotateSample>();
		Place("info", 0, -3).AddComponent<SampleInfo>();
	}

	static void Water()
	{
		// Size 5 on the 600-pixel screen gives 1/60 unit per pixel, so a click at the screen
		// centre (400, 300) maps to the camera's own x and y, 0 and 0.
		MainCamera(0, 0, 5);
		var water = Place("water", 0, -2).AddComponent<Water2D>();
		// As a prefab it never runs itself; its clones carry copies of the Rigidbody, whose mass
		// stays at the default 1.
		var rock = Scene.Prefab("rock");
		rock.AddComponent<Rigidbody>();
		var dropper = Place("dropper", 0, 0, -10).AddComponent<WaterTester>();
		dropper.water = water;
		dropper.objectToInstantiate = rock;
		var splasher = Place("splasher", 0, 0, -10).AddComponent<WaterTester>();
		splasher.water = water;
		splasher.force = 0.1f;
		splasher.size = 1;
		var area = Place("floating area", 0, -2);
		area.AddComponent<FloatingObject>().floatingArea = new Vector3(4, 2, 1);
		// As the selected object it receives OnDrawGizmosSelected each frame after OnGUI, and
		// anything it draws with Gizmos.DrawWireCube lands in GUI.drawn and so in the report.
		Scene.selected = area;
	}
}
