// Jackie's platformer, on the example's level scene.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Each test starts by loading its scene, through Load or Shoot. Assert.Equal with a third argument
/// rounds both values to that many decimal places before comparing, so a precision of 0 checks only
/// the whole number.
/// </summary>
public class LevelTests
{
	/// <summary>
	/// Face is looked up again on each read, so it always reaches the interface of the scene loaded
	/// last.
	/// </summary>
	static gameInterface Face => Get<gameInterface>("Interface");
	/// <summary>
	/// This is the exact line GUI.drawn holds when the game-over banner is drawn.
	/// </summary>
	static string OverBanner => "texture overBanner at 272,200";

	// The level with Jackie landed and a fly shot.
	static GameObject Shoot(int flies = 3)
	{
		// fliesLeft is set after Load and before any frame runs, so the count is in place before
		// firing. Three frames let Jackie land, and Fire3 is held for two frames and then
		// released.
		Load("level");
		Face.fliesLeft = flies;
		Frames(3);
		Hold("Fire3");
		Frames(2);
		Hold();
		return Find("fly(Clone)");
	}

	[Fact]
	public void Jackie_runs_up_to_her_top_speed_brakes_and_jumps_higher_while_Fire1_is_held()
	{
		Load("level");
		var jackie = Find("Jackie").transform;
		Input.axes["Horizontal"] = 1;
		Frames(60);
		float x = jackie.position.x;
		Frames(1);
		// After 60 frames she is at top speed, so one frame must move her at least 0.15 and at
		// most 8 × 1.1 × 0.02 = 0.176 units, using the deltaTime that Load sets.
		Assert.InRange(jackie.position.x - x, 0.15f, 8 * 1.1f * Time.deltaTime);
		Input.axes.Clear();
		// With the axis cleared, 40 frames are enough to brake to a stop, so a further frame
		// leaves x unchanged.
		Frames(40);
		x = jackie.position.x;
		Frames(1);
		Assert.Equal(x, jackie.position.x);

		// Peak holds Fire1 from the first frame and releases it at frame held, keeping the highest
		// y over 80 frames. Peak(1) is a tap and Peak(30) a long hold, and the 80 frames let each
		// jump land before the next.
		float Peak(int held)
		{
			float top = 0;
			Hold("Fire1");
			for (int i = 0; i < 80; i++)
			{
				if (i == held) Hold();
				Frames(1);
				top = Math.Max(top, jackie.position.y);
			}
			return top;
		}
		float tap = Peak(1), full = Peak(30);
		Assert.True(full > tap + 1 && tap > 1);
		// There is one jump sound for each Peak, and a y of 0 to three places together with
		// isGrounded shows she landed after both.
		Assert.Equal(2, Scene.log.Count(l => l == "sound jump (Jackie)"));
		Assert.Equal(0, jackie.position.y, 3);
		Assert.True(Get<CharacterController>("Jackie").isGrounded);

		// She then runs left past the stopped x and turns to a y rotation of 180.
		Input.axes["Horizontal"] = -1;
		Frames(20);
		Assert.True(jackie.position.x < x);
		Assert.Equal(180, jackie.eulerAngles.y, 2);
	}

	[Fact]
	public void Fire3_shoots_one_fly_in_front_of_Jackie_and_no_second_while_it_is_out()
	{
		var fly = Shoot();
		// The fly appears about 1 unit ahead of Jackie in x, rounded to one decimal. Holding Fire3
		// again while it is out makes no second clone and leaves the count at 2.
		Assert.Equal(1, fly.transform.position.x - At("Jackie").x, 1);
		Assert.Equal(2, Face.fliesLeft);
		Assert.True(Said("sound shoot (Jackie)"));
		Hold("Fire3");
		Frames(1);
		Assert.Single(Scene.objects, o => o.name == "fly(Clone)");
		Assert.Equal(2, Face.fliesLeft);
	}

	[Fact]
	public void Jackie_rides_a_platform_while_inside_its_trigger()
	{
		Load("level");
		var jackie = Find("Jackie").transform;
		// At x 36 she is inside the platform's trigger. After 100 frames she is parented to deck
		// and sits 1 above lift. Moving her to 0 takes her out of the trigger and unparents her
		// within a frame.
		Put("Jackie", 36, 0);
		Frames(100);
		Assert.Same(Find("deck").transform, jackie.parent);
		Assert.True(jackie.position.y > 3);
		Assert.Equal(At("lift").y + 1, jackie.position.y, 3);
		Put("Jackie", 0, 0);
		Frames(1);
		Assert.Null(jackie.parent);
	}

	[Fact]
	public void The_fly_turns_step_by_step_toward_the_stick_and_the_trigger_boosts_it()
	{
		// Turn and Step measure one frame's change in z rotation and in distance. With no stick
		// the fly turns -4 degrees a frame, hx -1 turns it +4, it moves 0.1 a frame, and trigger 1
		// doubles that to 0.2.
		var fly = Shoot().transform;
		float Turn()
		{
			float z = fly.eulerAngles.z;
			Frames(1);
			return fly.eulerAngles.z - z;
		}
		float Step()
		{
			var from = fly.position;
			Frames(1);
			return Vector3.Distance(from, fly.position);
		}
		Assert.Equal(-4, Turn(), 2);
		Input.axes["hx"] = -1;
		Assert.Equal(4, Turn(), 2);
		Assert.Equal(0.1f, Step(), 3);
		Input.axes["trigger"] = 1;
		Assert.Equal(0.2f, Step(), 3);
	}

	[Fact]
	public void A_fly_back_on_Jackie_is_counted_and_one_that_hits_anything_else_explodes()
	{
		// Shoot(1) leaves no flies in stock. Putting the fly on Jackie destroys it within a frame
		// and puts it back in stock, so fliesLeft returns to 1 and no banner is drawn.
		var fly = Shoot(1);
		Assert.Equal(0, Face.fliesLeft);
		fly.transform.position = At("Jackie");
		Frames(1);
		// Assert.False on a GameObject uses Unity's bool conversion, which is false once the
		// object is destroyed.
		Assert.False(fly);
		Assert.Equal(1, Face.fliesLeft);
		Assert.True(Said("sound gather (Jackie)"));
		Assert.DoesNotContain(OverBanner, GUI.drawn);
		// With a fly back in stock Fire3 shoots again, and no level load is asked for.
		Hold("Fire3");
		Frames(1);
		Assert.Null(Application.levelAsked);

		// The last fly, lost on the wall, ends the game.
		Find("fly(Clone)").transform.position = At("wall");
		// Two frames cover the hit and the explosion. The count stays 0, so the game-over banner
		// appears.
		Frames(2);
		Assert.True(Find("explosion(Clone)"));
		Assert.Null(Find("fly(Clone)"));
		Assert.Equal(0, Face.fliesLeft);
		Assert.Contains(OverBanner, GUI.drawn);
	}

	[Fact]
	public void An_explosion_plays_its_sound_once_and_is_gone_after_two_seconds()
	{
		Shoot().transform.position = At("wall");
		Frames(2);
		var boom = Find("explosion(Clone)");
		// At 0.02 s a frame, 95 more frames are 1.9 s, so the explosion is still there; 5 more
		// make 2 s, and by then it is gone. Its death sound is logged once over the whole span.
		Frames(95);
		Assert.True(boom);
		Frames(5);
		Assert.False(boom);
		Assert.Single(Scene.log, l => l == "sound death (explosion(Clone))");
	}

	[Fact]
	public void AnimateCharacter_sets_running_and_jumping_from_the_state_that_plays()
	{
		Load("level");
		var animator = Get<Animator>("Jackie_sprites_run(v.6)_0");
		// Three frames let the scene settle before she runs. Fire1 held for two frames then sets
		// isJumping and clears isRunning.
		Frames(3);
		Input.axes["Horizontal"] = 1;
		Frames(1);
		Assert.True(animator.GetBool("isRunning"));
		Input.axes.Clear();
		Hold("Fire1");
		Frames(2);
		Assert.True(animator.GetBool("isJumping"));
		Assert.False(animator.GetBool("isRunning"));

		// After the Jumping state is forced and 80 frames run, isJumping is cleared. Even a small
		// axis of 0.05 sets isRunning, and playing the Running state clears it again.
		animator.Play("Base Layer.Jumping");
		Frames(80);
		Assert.False(animator.GetBool("isJumping"));
		Input.axes["Horizontal"] = 0.05f;
		Frames(1);
		Assert.True(animator.GetBool("isRunning"));
		animator.Play("Base Layer.Running");
		Frames(1);
		Assert.False(animator.GetBool("isRunning"));
	}

	[Fact]
	public void The_camera_zooms_out_to_a_fly_eases_back_and_follows_the_sun()
	{
		var fly = Shoot();
		var view = Get<Camera>("Main Camera");
		// Forty frames after the shot, the view has widened past size 9 and centres between Jackie
		// and the fly. With the fly back on Jackie, 100 frames bring the size to 7.5–8 and x to
		// Jackie's, rounded to whole units.
		Frames(40);
		Assert.True(view.orthographicSize > 9);
		Assert.InRange(view.transform.position.x, At("Jackie").x + 0.1f, fly.transform.position.x);
		fly.transform.position = At("Jackie");
		Frames(100);
		Assert.InRange(view.orthographicSize, 7.5f, 8);
		Assert.Equal(At("Jackie").x, view.transform.position.x, 0);

		// Jackie at x 45 makes the sun appear. The size then has to match 8 plus half the
		// Jackie–sun distance, to the nearest whole number.
		Put("Jackie", 45, 0);
		Frames(60);
		float distance = Vector3.Distance(At("Jackie"), At("SolFölj(Clone)"));
		Assert.Equal(8 + distance * 0.5f, view.orthographicSize, 0);
		Assert.InRange(view.transform.position.x, 40, 45);
	}

	[Fact]
	public void The_background_follows_the_camera_by_its_ratio_and_grows_with_its_size()
	{
		Load("level");
		var view = Find("Main Camera");
		// The camera controller is disabled so that the position and size set next stay as they
		// are for the frame. The expected background position and x scale are the ones for this
		// camera.
		view.GetComponent<cameraCont>().enabled = false;
		view.transform.position = new Vector3(10, 5, -10);
		view.camera.orthographicSize = 10;
		Frames(1);
		Near(9, 4.7f, 10, At("background"));
		Assert.Equal(6, Find("background").transform.localScale.x, 3);
	}

	[Fact]
	public void Game_over_stops_Jackie_shows_its_banner_and_any_key_resets_the_level()
	{
		Load("level");
		Frames(1);
		// Before anything happens, GUI.drawn holds just the one label.
		Assert.Equal(new[] { "label 3" }, GUI.drawn);
		// gameOverTrue is called directly. Five frames later Jackie's movement and animation
		// scripts are off, the banner is drawn, the over sound has been logged once, and no level
		// is asked for until Space is pressed.
		Face.gameOverTrue();
		Frames(5);
		Assert.False(Get<movement2DXbox>("Jackie").enabled);
		Assert.False(Get<AnimateCharacter>("Jackie_sprites_run(v.6)_0").enabled);
		Assert.Contains(OverBanner, GUI.drawn);
		Assert.Single(Scene.log, l => l == "sound over (Interface)");
		Assert.Null(Application.levelAsked);
		Hold("Space");
		Frames(1);
		Assert.Equal("level", Application.levelAsked);

		// After a fresh load, destroying Jackie also brings up the banner within two frames.
		Load("level");
		UnityEngine.Object.Destroy(Find("Jackie"));
		Frames(2);
		Assert.Contains(OverBanner, GUI.drawn);
	}

	[Fact]
	public void A_completed_level_fades_the_music_shows_its_banner_and_Fire2_loads_the_next()
	{
		Load("level");
		Frames(1);
		// Twenty-one frames after levelTrue, the two music volumes of 0.21 and 0.79 sum to 1 and
		// the clear banner is not drawn yet. Forty frames later it is drawn, and Fire2 asks for
		// credits.
		Face.levelTrue();
		Frames(21);
		Assert.True(Said("sound complete (Interface)"));
		Assert.False(Get<movement2DXbox>("Jackie").enabled);
		Assert.Equal(0.21f, Get<AudioSource>("Interface").volume, 3);
		Assert.Equal(0.79f, Get<AudioSource>("backSound").volume, 3);
		Assert.DoesNotContain(GUI.drawn, d => d.StartsWith("texture clearBanner"));
		Frames(40);
		Assert.Contains("texture clearBanner at 272,200", GUI.drawn);
		Hold("Fire2");
		Frames(1);
		Assert.Equal("credits", Application.levelAsked);
	}

	[Fact]
	public void Only_a_grounded_Jackie_entering_the_goal_completes_the_level()
	{
		Load("level");
		// At y 1.9 she enters the goal in the air, and the 60 frames in which she lands inside it
		// do not complete the level. After a fresh load and two frames on the ground, being put
		// into the goal completes it within a frame.
		Put("Jackie", 70, 1.9f);
		Frames(60);
		Assert.False(Face.getLevelComplete());
		Load("level");
		Frames(2);
		Put("Jackie", 70, 0);
		Frames(1);
		Assert.True(Face.getLevelComplete());
	}

	[Fact]
	public void Hurt_pushes_what_enters_but_a_fly_and_for_Jackie_stops_the_camera_and_stays_pinned()
	{
		var fly = Shoot();
		// The fly put into the hurt area at x 55 keeps z 0. Jackie is knocked to z -5 and above y
		// 1.5, the camera controller is switched off and the hurt sound is logged.
		fly.transform.position = new Vector3(55, 1, 0);
		Frames(1);
		Assert.Equal(0, fly.transform.position.z);
		Put("Jackie", 55, 0);
		Frames(1);
		Assert.Equal(-5, At("Jackie").z);
		Assert.True(At("Jackie").y > 1.5f);
		Assert.False(Get<cameraCont>("Main Camera").enabled);
		Assert.True(Said("sound hurt (hurt)"));
		// Moving the hurt object to x 50 lasts only one frame; it is back at x 55 after it.
		Put("hurt", 50, 1);
		Frames(1);
		Assert.Equal(55, At("hurt").x);
	}

	[Fact]
	public void Kill_and_destroy_triggers_remove_what_enters_and_TriggerDestroy_its_linked_object()
	{
		var fly = Shoot();
		var glass = Find("glass");
		// One frame with the fly at x 60 and Jackie at x 15 removes both the fly and the glass.
		// Jackie at x 65 is removed together with her sprite object.
		fly.transform.position = new Vector3(60, 1, 0);
		Put("Jackie", 15, 0);
		Frames(1);
		Assert.False(fly);
		Assert.False(glass);
		Put("Jackie", 65, 0);
		Frames(1);
		Assert.Null(Find("Jackie"));
		Assert.Null(Find("Jackie_sprites_run(v.6)_0"));
	}

	[Fact]
	public void Spawn_triggers_make_their_object_once_at_their_place_plus_the_offset()
	{
		// The first fly reaching x 45 makes the sun at (45, 4, 0).
		Shoot().transform.position = new Vector3(45, 1, 0);
		Frames(1);
		Near(45, 4, 0, At("SolFölj(Clone)"));

		// Shoot loads the level again, so the sun is gone. With dawn's fly flag cleared, the fly
		// no longer sets it off.
		var fly = Shoot();
		Get<TriggerInstantiate>("dawn").fly = false;
		fly.transform.position = new Vector3(45, 1, 0);
		Frames(1);
		Assert.Null(Find("SolFölj(Clone)"));
		// Jackie passes x 45 and x 10 twice each, yet each spawn happens once: one sun, one dawn
		// sound, and one crate at (10, 4, 0).
		foreach (var x in new[] { 45, 10, 0, 45, 10 })
		{
			Put("Jackie", x, 0);
			Frames(1);
		}
		Assert.Single(Scene.objects, o => o.name == "SolFölj(Clone)");
		Assert.Single(Scene.log, l => l == "sound dawn (dawn)");
		Near(10, 4, 0, Assert.Single(Scene.objects, o => o.name == "crate(Clone)").transform.position);
	}

	[Fact]
	public void TriggerMove_eases_its_object_to_the_target_while_occupied_and_back_unless_locked()
	{
		Load("level");
		Put("Jackie", 36, 0);
		// Fifty frames inside the deck trigger raise the lift to between 2 and 3, and eighty
		// outside bring it back near -1. With lockMove set it stays above 2 after she leaves. The
		// lift sound plays once for each of the two entries.
		Frames(50);
		Assert.InRange(At("lift").y, 2, 3);
		Put("Jackie", 0, 0);
		Frames(80);
		Assert.InRange(At("lift").y, -1, -0.8f);
		Get<TriggerMove>("deck").lockMove = true;
		Put("Jackie", 36, 1);
		Frames(5);
		Put("Jackie", 0, 0);
		Frames(50);
		Assert.True(At("lift").y > 2);
		Assert.Equal(2, Scene.log.Count(l => l == "sound lift (deck)"));
	}

	[Fact]
	public void Swings_start_once_touched_and_keep_swinging_both_ways()
	{
		Load("level");
		Frames(20);
		// The swing stays at x 25 until touched. Jackie touches each swing for one frame and
		// leaves; then 400 frames record each swing's lowest and highest x, which must pass 0.1
		// beyond its rest point on both sides.
		Assert.Equal(25, At("swing").x);
		Put("Jackie", 25, 0);
		Frames(1);
		Put("Jackie", 30, 0);
		Frames(1);
		Put("Jackie", 0, 0);
		float[] low = { 25, 30 }, high = { 25, 30 };
		for (int i = 0; i < 400; i++)
		{
			Frames(1);
			for (int k = 0; k < 2; k++)
			{
				float x = At(k == 0 ? "swing" : "swing2").x;
				low[k] = Math.Min(low[k], x);
				high[k] = Math.Max(high[k], x);
			}
		}
		Assert.True(low[0] < 24.9f && high[0] > 25.1f && low[1] < 29.9f && high[1] > 30.1f);
	}

	[Fact]
	public void TriggerRotation_turns_toward_vinkel_while_occupied_and_back_when_left()
	{
		Load("level");
		var gate = Find("gate").transform;
		Put("Jackie", 20, 0);
		Frames(1);
		// Entering the trigger turns the gate 5 degrees in the first frame, from 0 to 355, and 30
		// more frames bring it to 270. Thirty frames outside turn it back to 0. With roteraBack
		// false it stays at 270 after she leaves.
		Assert.Equal(355, gate.eulerAngles.z, 2);
		Frames(30);
		Assert.Equal(270, gate.eulerAngles.z, 2);
		Put("Jackie", 0, 0);
		Frames(30);
		Assert.Equal(0, gate.eulerAngles.z, 2);
		Get<TriggerRotation>("turner").roteraBack = false;
		Put("Jackie", 20, 0);
		Frames(30);
		Put("Jackie", 0, 0);
		Frames(30);
		Assert.Equal(270, gate.eulerAngles.z, 2);
	}

	[Fact]
	public void The_info_box_springs_up_when_Jackie_enters_and_shrinks_to_nothing_when_she_leaves()
	{
		Load("level");
		var box = Find("infoBox").transform;
		Put("Jackie", 5, 0);
		// Ten frames in, the box's scale has overshot past 2. Fifty more settle it at 2, and 40
		// after she leaves bring it to 0.
		Frames(10);
		Assert.True(box.localScale.x > 2);
		Frames(50);
		Assert.Equal(2, box.localScale.x, 3);
		Put("Jackie", 0, 0);
		Frames(40);
		Assert.Equal(0, box.localScale.x, 3);
	}

	[Fact]
	public void Fire2_inside_a_door_loads_its_scene_and_inside_the_exit_quits()
	{
		Load("level");
		// Fire2 already held when Jackie enters the door at x 75 loads nothing. Only a new press
		// after a release inside the door asks for credits, and the same kind of press at x 80
		// asks to quit.
		Hold("Fire2");
		Frames(1);
		Put("Jackie", 75, 0);
		Frames(1);
		Assert.Null(Application.levelAsked);
		Hold();
		Frames(1);
		Hold("Fire2");
		Frames(1);
		Assert.Equal("credits", Application.levelAsked);
		Assert.False(Application.quitAsked);
		Hold();
		Put("Jackie", 80, 0);
		Frames(1);
		Hold("Fire2");
		Frames(1);
		Assert.True(Application.quitAsked);
		// A press on a frame with no physics step quits too.
		Application.quitAsked = false;
		Hold();
		// Load is not called again, so this frame time of 0.01 stays for the rest of the test.
		Time.deltaTime = 0.01f;
		Frames(2);
		Hold("Fire2");
		Frames(2);
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void Any_key_on_the_credits_goes_back_to_the_level()
	{
		Load("credits");
		// Two frames with no key leave the credits scene as it is; any key, here B, asks for the
		// level.
		Frames(2);
		Assert.Null(Application.levelAsked);
		Hold("B");
		Frames(1);
		Assert.Equal("level", Application.levelAsked);
	}

	[Fact]
	public void The_sun_rises_ever_faster_widens_its_light_and_above_30_blends_the_ambient_light()
	{
		Load("level");
		// Jackie at x 45 makes the sun appear. Its y is sampled every 50 frames, and each gap must
		// be larger than the one before.
		Put("Jackie", 45, 0);
		Frames(1);
		var sun = Find("SolFölj(Clone)").transform;
		float[] y = new float[3];
		for (int i = 0; i < 3; i++)
		{
			y[i] = sun.position.y;
			Frames(50);
		}
		Assert.True(y[2] - y[1] > y[1] - y[0] && y[1] > y[0]);
		Assert.Equal(10 + 150 * 1.01f, sun.GetComponent<Light>().range, 1);
		Assert.Equal(0.2f, RenderSettings.ambientLight.r, 3);
		// The ambient red is checked against the sun's y after the frame, since the sun keeps
		// rising during it. At y 40 it is 0.2 + 0.8 × 10 × 0.05 = 0.6; by the same formula it
		// would reach 1 at y 50, and at y 60 the ambient light is the full colour.
		sun.position = new Vector3(45, 40, 0);
		Frames(1);
		Assert.Equal(0.2f + 0.8f * (sun.position.y - 30) * 0.05f, RenderSettings.ambientLight.r, 3);
		sun.position = new Vector3(45, 60, 0);
		Frames(1);
		Assert.Equal(new Color(1, 0.8f, 0.4f), RenderSettings.ambientLight);
	}

	[Fact]
	public void The_lantern_returns_its_own_count()
	{
		Load("level");
		// This is called straight after Load, with no frame run.
		Assert.Equal(100, Get<lantern>("lantern").antalFlugår());
	}
}
