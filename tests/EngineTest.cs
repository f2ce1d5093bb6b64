using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the stand-in engine's reset, as the tests share its static state.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest() { Engine.Reset(); }

	protected static LevelScene Level()
	{
		LevelScene.Open();
		return LevelScene.current;
	}

	/// <summary>
	/// A frame with the key held, then one with it released.
	/// </summary>
	protected static void Press(KeyCode key)
	{
		Engine.Frame(key);
		Engine.Frame();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	protected static void Send(Component target, string message, object value)
	{
		target.SendMessage(message, value, SendMessageOptions.RequireReceiver);
	}

	protected static Humanoid_PoseData Pose(float angle)
	{
		var pose = ScriptableObject.CreateInstance<Humanoid_PoseData>();
		pose.leftHips = pose.leftKnee = angle;
		return pose;
	}

	protected static JointSpring Spring(ConfAngular limb) { return limb.GetComponent<HingeJoint>().spring; }

	protected static string Output(Action action)
	{
		var old = Console.Out;
		var text = new StringWriter();
		Console.SetOut(text);
		try { action(); } finally { Console.SetOut(old); }
		return text.ToString();
	}
}
