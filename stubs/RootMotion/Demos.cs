// Stand-in for the bases of a third-party character asset (RootMotion.Demos, not the asset): plain
// components holding what UserControlDummy sets and reads.
namespace RootMotion.Demos
{
	using UnityEngine;

	public class CharacterAnimationThirdPerson : MonoBehaviour { }

	public class CharacterMeleeDemo : MonoBehaviour { }

	public class UserControlThirdPerson : MonoBehaviour
	{
		public struct State
		{
			public Vector3 move;
			public Vector3 lookPos;
			public bool crouch;
			public bool jump;
			public int actionIndex;
		}

		public State state;
		public bool canCrouch;
		public bool canJump;
		public bool walkByDefault;

		protected virtual void Update() { }
	}
}
