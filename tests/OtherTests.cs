// The other scripts, on the example's pleyer, glide, samples and water scenes.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class OtherTests
{
	[Fact]
	public void The_player_runs_jumps_once_more_in_the_air_waits_out_its_cooldown_and_keeps_its_health()
	{
		Load("pleyer");
		var player = Get<pleyer>("player");
		var body = player.transform;
		Frames(2);
		// Two frames in, the health label reads 100/100. Ten frames of Horizontal 1 move the
		// player exactly 1, which is 0.1 a frame.
		Assert.Contains("label 100/100", GUI.drawn);
		Input.axes["Horizontal"] = 1;
		Frames(10);
		Assert.Equal(1, body.position.x, 3);
		Input.axes.Clear();

		// Peak presses Jump for one frame at each listed index and releases it on the other
		// frames, over 100 frames, and returns the highest y. Peak(0) is one jump, Peak(0, 10)
		// adds an air jump, and a third press at frame 20 adds nothing.
		float Peak(params int[] presses)
		{
			float top = 0;
			for (int i = 0; i < 100; i++)
			{
				Hold(presses.Contains(i) ? new[] { "Jump" } : new string[0]);
				Frames(1);
				top = Math.Max(top, body.position.y);
			}
			return top;
		}
		float once = Peak(0), twice = Peak(0, 10);
		Assert.True(twice > once + 0.5f);
		Assert.Equal(twice, Peak(0, 10, 20), 3);
		// Jump held from the ground on keeps the air jump for a new press.
		Assert.Equal(twice, Peak(0, 1, 2, 3, 4, 5, 6, 7, 8, 10), 3);

		// Held down, it jumps again only after jumpP grounded frames.
		Hold("Jump");
		// The loop first waits for the ground, then counts grounded frames until the held jump
		// lifts the player again.
		int grounded = 0;
		while (grounded == 0 || player.GetComponent<CharacterController>().isGrounded)
		{
			Frames(1);
			if (player.GetComponent<CharacterController>().isGrounded) grounded++;
		}
		Assert.Equal(10, grounded);

		// After the damage and the powerup, the label reads 90/100, jump is 10 and the scale is
		// near (2, 2, 1). A further 90 of damage asks for level index 2 straight away, with no
		// frame run.
		player.takeDamege(30);
		player.powerup(20, 2, 2, 5);
		Frames(1);
		Assert.Contains("label 90/100", GUI.drawn);
		Assert.Equal(10, player.jump);
		Near(2, 2, 1, body.localScale);
		Assert.Null(Application.levelAsked);
		player.takeDamege(90);
		Assert.Equal(2, Application.levelAsked);
	}

	[Fact]
	public void The_shooter_moves_by_the_raw_axis_and_Space_copies_its_object_which_moves_on()
	{
		Load("pleyer");
		// Five frames of the raw axis at -1 put the shooter at x -2. Space copies the bullet at
		// (-2, 5, 0); ten frames later the copy is at x -1, while the original bullet has moved on
		// to 3.2.
		Input.axes["Horizontal"] = -1;
		Frames(5);
		Assert.Equal(-2, At("shooter").x, 3);
		Assert.Equal(1, At("bullet").x, 3);
		Input.axes.Clear();
		Hold("Space");
		Frames(1);
		Near(-2, 5, 0, At("bullet(Clone)"));
		Frames(10);
		Assert.Equal(-1, At("bullet(Clone)").x, 3);
		Assert.Equal(3.2f, At("bullet").x, 3);
	}

	[Fact]
	public void The_glider_glides_with_momentum_and_its_model_turns_the_short_way_to_the_heading()
	{
		Load("glide");
		var glider = Find("glider").transform;
		var model = Find("model").transform;
		// After one frame the model faces 90 and gravity is -300. Ten frames of Horizontal 1
		// followed by twenty with no input still carry the glider more than 0.5 further.
		Frames(1);
		Assert.Equal(90, model.eulerAngles.y, 2);
		Assert.Equal(-300, Physics.gravity.y);
		Input.axes["Horizontal"] = 1;
		Frames(10);
		float x = glider.position.x;
		Input.axes.Clear();
		Frames(20);
		Assert.True(glider.position.x > x + 0.5f);
		// Vertical turns the model 5 degrees a frame, from 90 to 85, and within 30 frames to 0.
		// Horizontal -1 then turns it from 0 to 355, the short way round through 360.
		Input.axes["Vertical"] = 1;
		Frames(1);
		Assert.Equal(85, model.eulerAngles.y, 2);
		Frames(30);
		Assert.Equal(0, model.eulerAngles.y, 2);
		Input.axes["Vertical"] = 0;
		Input.axes["Horizontal"] = -1;
		Frames(1);
		Assert.Equal(355, model.eulerAngles.y, 2);
	}

	[Fact]
	public void B_punches_the_targets_in_front_within_range_with_one_charge_that_refills()
	{
		Load("glide");
		Frames(1);
		// One B press removes the targets in range in front, leaving only the two named ones. The
		// punch charge stays 0 for 148 frames and is back to 1 by 153, which is between 2.96 and
		// 3.06 s.
		Hold("B");
		Frames(1);
		Assert.Equal(new[] { "target -2", "target 6" }, Scene.objects.Where(o => o.tag == "Target").Select(o => o.name));
		var attack = Get<Attack>("glider");
		Assert.Equal(0, attack.getPunch());
		Hold();
		Frames(147);
		Assert.Equal(0, attack.getPunch());
		Frames(5);
		Assert.Equal(1, attack.getPunch());
	}

	[Fact]
	public void Each_sp1A_press_makes_an_ice_block_above_and_behind_from_a_stock_that_refills()
	{
		Load("glide");
		// Press holds sp1A for one frame and releases it for one, so each call counts as a single
		// press. The third press makes no block, and after 500 frames another press does.
		int Press()
		{
			Hold("sp1A");
			Frames(1);
			Hold();
			Frames(1);
			return Scene.objects.Count(o => o.name == "ice block(Clone)");
		}
		Assert.Equal(1, Press());
		Near(-3, 5, 0, At("ice block(Clone)"));
		Press();
		Assert.Equal(2, Press());
		Frames(500);
		Assert.Equal(3, Press());
	}

	[Fact]
	public void The_samples_move_and_rotate_back_and_forth_for_ever()
	{
		Load("samples");
		var mover = Find("mover").transform;
		var rotator = Find("rotator").transform;
		// The checks fall at the ends of the ping-pong: x is 2 at frame 56, the rotator is at 90
		// degrees at frame 71, x is back at 0 at frame 106 and out at 2 again at frame 156.
		Frames(56);
		Assert.Equal(2, mover.position.x, 2);
		Frames(15);
		Assert.Equal(90, rotator.eulerAngles.x, 1);
		Frames(35);
		Assert.Equal(0, mover.position.x, 2);
		Frames(50);
		Assert.Equal(2, mover.position.x, 2);
	}

	[Fact]
	public void SampleInfo_draws_its_text_and_a_click_on_its_button_opens_the_page()
	{
		Load("samples");
		Frames(1);
		// One frame draws three GUI items, the page button among them. Holding mouse0 for two
		// frames opens the page once.
		Assert.Equal(3, GUI.drawn.Count);
		Assert.Contains("button http://itween.pixelplacement.com", GUI.drawn);
		Hold("mouse0");
		Frames(2);
		Assert.Single(Scene.log, l => l == "open url http://itween.pixelplacement.com");
	}

	[Fact]
	public void A_click_drops_a_weighted_object_at_the_mouse_or_splashes_the_water()
	{
		Load("water");
		Frames(1);
		// A click at screen (460, 300) puts the rock at (1, 0, 10). Its mass follows its scale
		// linearly: 0.5 gives 0.1 and 1.3 gives 1.0.
		Input.mousePosition = new Vector3(460, 300);
		Hold("mouse0");
		Frames(1);
		var rock = Find("rock(Clone)").transform;
		Near(1, 0, 10, rock.position);
		float scale = rock.localScale.x;
		Assert.InRange(scale, 0.5f, 1.3f);
		Assert.Equal(0.1f + 0.9f * (scale - 0.5f) / 0.8f, rock.GetComponent<Rigidbody>().mass, 3);

		var water = Get<Water2D>("water");
		// Water2D's Update changes a point only through its neighbours, so a disturbance spreads
		// at most one point a frame. After five frames point 12 is pushed down while the edge
		// point 0 is still exactly 0.
		Frames(5);
		Assert.True(water.heights[12] < -0.1f);
		Assert.Equal(0, water.heights[0]);
	}

	[Fact]
	public void The_floating_area_draws_its_outline_while_selected()
	{
		Load("water");
		Frames(1);
		// This is the exact text GUI.drawn records for the selected area's wire cube, its size and
		// then its centre.
		Assert.Equal(new[] { "wire cube (4.00, 2.00, 1.00) at (0.00, -2.00, 0.00)" }, GUI.drawn);
	}
}
