using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The objects that a level scene holds, built in code with the classes of src/, as the engine
/// would load the scene; and what the absent physics engine would report to them.
/// </summary>
public class LevelScene
{
	public const string Name = "Level1";

	static readonly string[] limbNames = { "leftHips", "rightHips", "leftKnee", "rightKnee", "leftUpArm", "rightUpArm", "leftLowArm", "rightLowArm", "middleSpine", "spine" };

	/// <summary>
	/// The level built at the last load; null while another scene is active.
	/// </summary>
	public static LevelScene current;

	public BKM_Pawn pawn;
	public BKM_Controller controller;
	public FootAngleDetector leftFoot, rightFoot;
	public CollisionDetector spine;
	public Collider ground;
	public FinishTrigger finish;
	public GameObject finishWindow;

	/// <summary>
	/// Loads the level in one frame, and builds it again whenever the scene manager loads it.
	/// </summary>
	public static void Open()
	{
		SceneManager.sceneLoaded += scene => current = scene.name == Name ? new LevelScene() : null;
		SceneManager.LoadSceneAsync(Name);
		Engine.Frame();
	}

	LevelScene()
	{
		new GameObject("NotificationsManager").AddComponent<NotificationsManager>();
		new GameObject("GameManager").AddComponent<GameManager>();
		new GameObject("StarManager").AddComponent<StarManager>();
		new GameObject("LevelManager").AddComponent<LevelManager>();
		finishWindow = new GameObject("LevelFinishWindow");
		finishWindow.SetActive(false);
		new GameObject("GameGUI").AddComponent<GameGUI>().levelFinishWindow = finishWindow;
		ground = new GameObject("Ground").AddComponent<Collider>();
		var finishObject = new GameObject("Finish");
		finishObject.AddComponent<Collider>();
		finish = finishObject.AddComponent<FinishTrigger>();

		// The pawn: limbs first, so that the pawn's Awake finds their hinges.
		var root = new GameObject("Pawn") { tag = "Player" };
		root.AddComponent<Collider>();
		var limbs = new ConfAngular[limbNames.Length];
		for (int i = 0; i < limbs.Length; i++)
		{
			var limb = Part(root, limbNames[i]);
			limb.AddComponent<HingeJoint>();
			limbs[i] = limb.AddComponent<ConfAngular>();
		}
		spine = limbs[9].gameObject.AddComponent<CollisionDetector>();
		leftFoot = Part(root, "leftFoot").AddComponent<FootAngleDetector>();
		rightFoot = Part(root, "rightFoot").AddComponent<FootAngleDetector>();

		pawn = root.AddComponent<BKM_Pawn>();
		pawn.isAlive = true;
		for (int i = 0; i < limbs.Length; i++) typeof(MuscleController).GetField(limbNames[i]).SetValue(pawn, limbs[i]);
		controller = root.AddComponent<BKM_Controller>();
		controller.lF = leftFoot;
		controller.rF = rightFoot;
		// Standing, then the five trick steps: crouch, take-off, tuck, opening, landing.
		controller.poseList = new List<Humanoid_PoseData> { Pose(0, 0, 0), Pose(-60, 90, 20), Pose(10, 0, -30), Pose(-120, 130, -40), Pose(-40, 40, -10), Pose(-20, 30, 0) };
		root.AddComponent<PawnAccess>();
		root.AddComponent<ColDetManager>().spine = spine;
	}

	static GameObject Part(GameObject root, string name)
	{
		var part = new GameObject(name) { tag = "Player" };
		part.transform.parent = root.transform;
		part.AddComponent<Rigidbody>();
		part.AddComponent<Collider>();
		return part;
	}

	static Humanoid_PoseData Pose(float hips, float knees, float spine)
	{
		var pose = ScriptableObject.CreateInstance<Humanoid_PoseData>();
		pose.leftHips = pose.rightHips = hips;
		pose.leftKnee = pose.rightKnee = knees;
		pose.middleSpine = pose.spine = spine;
		return pose;
	}

	/// <summary>
	/// Both feet touch the ground at this X angle.
	/// </summary>
	public void Land(float angle)
	{
		foreach (var foot in new[] { leftFoot, rightFoot })
		{
			foot.transform.eulerAngles = new Vector3(angle, 0, 0);
			foot.SendMessage("OnCollisionEnter", new Collision(ground), SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// The spine hits the ground at 6 m/s, and the solver has stopped it before the report.
	/// </summary>
	public void Hit()
	{
		spine.SendMessage("OnCollisionEnter", new Collision(ground) { relativeVelocity = new Vector3(0, 6, 0) }, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The pawn enters the finish trigger.
	/// </summary>
	public void Finish()
	{
		finish.SendMessage("OnTriggerEnter", pawn.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}
}
