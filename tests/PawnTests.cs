/*
 * Drives the level's ragdoll pawn and the controllers that pose it. This covers pose data sent to
 * each hinge, the trick chain on the up arrow, foot landing, and death from spine hits. It also
 * covers the hold, coded, step, AI and menu controllers. Most facts disable the level controller
 * before adding another, so only one component reads the keys. Results are read from limb
 * rotations and hinge springs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PawnTests : EngineTest
{
	[Fact]
	public void PoseDrive_ReadposTargetsEveryLimb_StrengthAndSpeedSetEveryHinge()
	{
		var pawn = Level().pawn;
		var pose = ScriptableObject.CreateInstance<Humanoid_PoseData>();
		// Each field gets its own value, so a pose field sent to the wrong limb shows. The arm
		// fields go to leftUpArm and rightUpArm.
		pose.leftHips = 1; pose.rightHips = 2; pose.leftKnee = 3; pose.rightKnee = 4; pose.leftArm = 5;
		pose.rightArm = 6; pose.leftLowArm = 7; pose.rightLowArm = 8; pose.middleSpine = 9; pose.spine = 10;
		pawn.poseData = pose;
		pawn.Readpos();
		var limbs = new[] { pawn.leftHips, pawn.rightHips, pawn.leftKnee, pawn.rightKnee, pawn.leftUpArm, pawn.rightUpArm, pawn.leftLowArm, pawn.rightLowArm, pawn.middleSpine, pawn.spine };
		Assert.Equal(new float[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, limbs.Select(l => Spring(l).targetPosition));

		// Strength sets each hinge's spring and speed sets its damper, on all ten joints.
		pawn.SetMuscleStrength(300);
		pawn.SetMuscleSpeed(7);
		Assert.Equal(10, pawn.pawnJoints.Length);
		Assert.All(pawn.pawnJoints, h => Assert.Equal((300f, 7f), (h.spring.spring, h.spring.damper)));
	}

	[Fact]
	public void TrickChain_EachPressStepsOnePoseWithItsStrengths_UntilTheFifth_RestartStands()
	{
		var level = Level();
		var strengths = new[] { (800f, 100f), (1000f, 2f), (1000f, 2f), (1000f, 100f), (400f, 100f) };
		// The step rises by one per press and stays at 5 on the sixth. Each step brings its pose
		// and the knee strength at index step - 1 of the table.
		for (int press = 1; press <= 6; press++)
		{
			Press(KeyCode.UpArrow);
			int step = Math.Min(press, 5);
			Assert.Equal(step, level.controller.st);
			Assert.Equal(level.controller.poseList[step].leftHips, level.pawn.leftHips.rotation);
			Assert.Equal(level.controller.poseList[step].spine, level.pawn.spine.rotation);
			Assert.Equal(strengths[step - 1], (Spring(level.pawn.leftKnee).spring, Spring(level.pawn.leftKnee).damper));
			// The right foot is armed from the second press on.
			Assert.Equal(press >= 2, level.rightFoot.execute);
		}
		Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ, level.leftFoot.GetComponent<Rigidbody>().constraints);

		// Restart returns to step 0 with hips at 0 and knee strength 800, damper 50.
		level.controller.Restart();
		Assert.Equal(0, level.controller.st);
		Assert.Equal(0, level.pawn.leftHips.rotation);
		Assert.Equal((800f, 50f), (Spring(level.pawn.leftKnee).spring, Spring(level.pawn.leftKnee).damper));
	}

	[Fact]
	public void Landing_ArmedNearLevelFootAttaches_ControllerStands()
	{
		var level = Level();
		Press(KeyCode.UpArrow);
		Press(KeyCode.UpArrow);
		// Two presses arm the left foot. Landing at angle 4 attaches and disarms it, freezes its
		// rotation and x position, and sets its x angle to 0. The controller returns to Stand at
		// step 0.
		level.Land(4);
		Assert.True(level.leftFoot.bAttached);
		Assert.False(level.leftFoot.execute);
		Assert.Equal(RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX, level.leftFoot.GetComponent<Rigidbody>().constraints);
		Assert.Equal(0, level.leftFoot.transform.eulerAngles.x);
		Assert.Equal(BKM_Controller.Pawn_State.Stand, level.controller.currentState);
		Assert.Equal(0, level.controller.st);
		Assert.Equal(0, level.pawn.leftHips.rotation);
	}

	[Fact]
	public void Landing_NeedsAnArmedFoot_InsideTheAngleWindow_AndNoPlayerContact()
	{
		var level = Level();
		var foot = level.leftFoot;
		// 4 and 352 count as near level; 0, 9 and 351 do not.
		foreach (var (angle, near) in new[] { (0f, false), (9f, false), (4f, true), (352f, true), (351f, false) })
		{
			foot.transform.eulerAngles = new Vector3(angle, 0, 0);
			Assert.Equal(near, foot.CheckForRotation());
		}
		Press(KeyCode.UpArrow);
		// After one press the foot is not armed, so even a near-level landing does not attach.
		level.Land(4);
		Assert.False(foot.bAttached);
		Press(KeyCode.UpArrow);
		// The foot is armed now, but 30 lies outside the window.
		level.Land(30);
		Assert.False(foot.bAttached);
		foot.transform.eulerAngles = new Vector3(4, 0, 0);
		// Contact with the pawn's own collider is ignored even at angle 4, and the chain stays at
		// step 2.
		foot.OnCollisionEnter(new Collision(level.pawn.GetComponent<Collider>()));
		Assert.False(foot.bAttached);
		Assert.Equal(2, level.controller.st);
	}

	[Fact]
	public void Death_FirstNonPlayerHitOnTheSpine_DamagesOnceSoundsAndLeavesThePawnLimp()
	{
		var level = Level();
		var clip = new AudioClip();
		level.spine.soundList.Add(clip);
		Press(KeyCode.UpArrow);
		Press(KeyCode.UpArrow);
		// Touching the pawn's own collider leaves it alive. Of the next two hits only the first
		// counts, giving damage 6 and one sound.
		level.spine.OnCollisionEnter(new Collision(level.pawn.GetComponent<Collider>()));
		Assert.True(level.pawn.isAlive);
		level.Hit();
		level.Hit();
		Assert.Equal(6, level.spine.dmgTaken, 3);
		Assert.Equal(new[] { clip }, Engine.played);
		Assert.False(level.pawn.isAlive);
		// Once dead, landing does not restore the springs: every hinge stays at 0 with damper 1,
		// and the up arrow no longer advances the step.
		level.Land(4);
		Assert.All(level.pawn.pawnJoints, h => Assert.Equal((0f, 1f), (h.spring.spring, h.spring.damper)));
		Press(KeyCode.UpArrow);
		Assert.Equal(2, level.controller.st);
	}

	[Fact]
	public void PawnBody_StopsEveryJointBody_SleepsOnlyWhileAlive_RebornLeavesSpringsOff()
	{
		var pawn = Level().pawn;
		var bodies = pawn.pawnJoints.Select(j => j.GetComponent<Rigidbody>()).ToArray();
		foreach (var body in bodies) body.velocity = body.angularVelocity = new Vector3(1, 2, 3);
		// Every joint body's velocity and angular velocity are set to zero.
		pawn.SetKinematicBodyState(true);
		Assert.All(bodies, b => Assert.True(b.velocity == Vector3.zero && b.angularVelocity == Vector3.zero));

		pawn.Die();
		// A dead pawn is not put to sleep. After Reborn it is, though its springs stay at 0.
		pawn.SleepRigidbody();
		Assert.All(bodies, b => Assert.False(b.IsSleeping()));
		pawn.Reborn();
		Assert.True(pawn.isAlive);
		Assert.All(pawn.pawnJoints, h => Assert.Equal(0, h.spring.spring));
		pawn.SleepRigidbody();
		Assert.All(bodies, b => Assert.True(b.IsSleeping()));
	}

	[Fact]
	public void HoldToPose_PullWhileUpHeld_PushWinsWhenBothAre_LimpWhenNone_ObstacleDisables()
	{
		var level = Level();
		level.controller.enabled = false;
		var flip = level.pawn.gameObject.AddComponent<Backflip_Controller>();
		flip.startPose = Pose(0);
		flip.jumpPose = Pose(-90);
		flip.bendBack = Pose(30);
		flip.flip = Pose(120);
		var hips = level.pawn.leftHips;
		// Up held for two frames gives the jump pose at 1000. Holding Down as well gives
		// bend-back, so the push wins.
		Engine.Frame(KeyCode.UpArrow);
		Engine.Frame(KeyCode.UpArrow);
		Assert.Equal((-90f, 1000f), (hips.rotation, Spring(hips).spring));
		Engine.Frame(KeyCode.UpArrow, KeyCode.DownArrow);
		Engine.Frame(KeyCode.UpArrow, KeyCode.DownArrow);
		Assert.Equal(30, hips.rotation);
		// Two frames with neither key leave the hips limp, with spring 0 and damper 1.
		Frames(2);
		Assert.Equal((0f, 1f), (Spring(hips).spring, Spring(hips).damper));

		// After OnPullEnter, a frame with no keys gives the jump pose. Trick sets the flip pose.
		flip.OnPullEnter();
		Engine.Frame();
		Assert.Equal(-90, hips.rotation);
		flip.OnPullExit();
		flip.Trick();
		Assert.Equal(120, hips.rotation);
		// Each call toggles ragdoll: on drops the spring to 5, off restores 1000.
		flip.SetRagdollMode();
		Assert.Equal((true, 5f), (flip.bRagdoll, Spring(hips).spring));
		flip.SetRagdollMode();
		Assert.Equal((false, 1000f), (flip.bRagdoll, Spring(hips).spring));

		// An obstacle hit by the pawn switches ragdoll on.
		new GameObject("Obstacle").AddComponent<ObstaclePawn>().OnCollisionEnter(new Collision(level.pawn.GetComponent<Collider>()));
		Assert.Equal((true, 5f), (flip.bRagdoll, Spring(hips).spring));
	}

	[Fact]
	public void CodedPoses_JumpWhileUpHeld_BendBackOtherwise_AndSteps()
	{
		var level = Level();
		level.controller.enabled = false;
		var root = level.pawn.gameObject;
		var poses = root.AddComponent<PoseData>();
		poses.pawn = level.pawn;
		root.AddComponent<Dummy_Controller>();
		// With no key held, the coded controller bends back: hips 30, knee 45, spine -45.
		Engine.Frame();
		Assert.Equal((30f, 45f, -45f), (level.pawn.leftHips.rotation, level.pawn.leftKnee.rotation, level.pawn.spine.rotation));
		// Up gives the jump pose with the hips spring at 0. W then returns to bend-back at 800.
		Engine.Frame(KeyCode.UpArrow, KeyCode.Q);
		Assert.Equal((-90f, 100f, 45f), (level.pawn.leftHips.rotation, level.pawn.leftKnee.rotation, level.pawn.spine.rotation));
		Assert.Equal(0, Spring(level.pawn.leftHips).spring);
		Engine.Frame(KeyCode.W);
		Assert.Equal((30f, 800f), (level.pawn.leftHips.rotation, Spring(level.pawn.leftHips).spring));

		// StepLeft swings the left hips to -90 and the right to 70; StepRight mirrors them.
		poses.StepLeft();
		Assert.Equal((-90f, 70f), (level.pawn.leftHips.rotation, level.pawn.rightHips.rotation));
		poses.StepRight();
		Assert.Equal((70f, -90f), (level.pawn.leftHips.rotation, level.pawn.rightHips.rotation));
	}

	[Fact]
	public void StepTest_ArrowsAndSpaceSetTheirPosesAtStrength80()
	{
		var level = Level();
		level.controller.enabled = false;
		var dsm = new GameObject("DSM").AddComponent<DSM_Controller>();
		dsm.pawn = level.pawn;
		dsm.stepL = Pose(-30);
		dsm.stepR = Pose(30);
		dsm.trick = Pose(90);
		// The step controller sets strength 80 with damper 1 at start. Up, Down and Space then set
		// the left step, right step and trick poses, still at 80.
		Engine.Frame();
		Assert.Equal((80f, 1f), (Spring(level.pawn.leftHips).spring, Spring(level.pawn.leftHips).damper));
		foreach (var (key, angle) in new[] { (KeyCode.UpArrow, -30f), (KeyCode.DownArrow, 30f), (KeyCode.Space, 90f) })
		{
			Press(key);
			Assert.Equal((angle, 80f), (level.pawn.leftHips.rotation, Spring(level.pawn.leftHips).spring));
		}
	}

	[Fact]
	public void StartStrengths_InspectorStrength_AndTheMenuPawnsTwoAndOne()
	{
		var level = Level();
		var ai = new GameObject("AI").AddComponent<Dummy_AI>();
		ai.pawn = level.pawn;
		ai.muscle = 250;
		// The muscle value of 250 reaches every hinge. The menu pawn's start then sets spring 2
		// with damper 1.
		Engine.Frame();
		Assert.All(level.pawn.pawnJoints, h => Assert.Equal(250, h.spring.spring));
		new GameObject("Menu").AddComponent<MainMenuStart>().pawn = level.pawn;
		Engine.Frame();
		Assert.All(level.pawn.pawnJoints, h => Assert.Equal((2f, 1f), (h.spring.spring, h.spring.damper)));
	}

	[Fact]
	public void DebugTimeKeys_OfEachController()
	{
		var level = Level();
		var root = level.pawn.gameObject;
		void Keys(params (KeyCode key, float scale)[] keys)
		{
			foreach (var (key, scale) in keys)
			{
				Press(key);
				Assert.Equal(scale, Time.timeScale);
			}
		}
		// On the level controller, 3 stops time, 2 halves it and 1 restores it.
		Keys((KeyCode.Alpha3, 0), (KeyCode.Alpha2, 0.5f), (KeyCode.Alpha1, 1));
		level.controller.enabled = false;
		var flip = root.AddComponent<Backflip_Controller>();
		flip.startPose = Pose(0);
		// The hold controller answers the same keys once the level controller is off.
		Keys((KeyCode.Alpha3, 0), (KeyCode.Alpha2, 0.5f), (KeyCode.Alpha1, 1));
		flip.enabled = false;
		root.AddComponent<PoseData>().pawn = level.pawn;
		root.AddComponent<Dummy_Controller>();
		// With both off, the coded controller's 2 and 1 keys are checked.
		Keys((KeyCode.Alpha2, 0.5f), (KeyCode.Alpha1, 1));
	}
}
