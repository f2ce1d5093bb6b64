/*
 * Reads keyboard and axis input into the inherited character state each frame. Movement is biased
 * by rotVector, and three configurable keys map to action indexes 1 to 3.
 */
using UnityEngine;
namespace RootMotion.Demos
{
    public class UserControlDummy : RootMotion.Demos.UserControlThirdPerson
    {
        public KeyCode hitKey;
        public KeyCode hitkey2;
        public KeyCode hitkey3;
        public Vector3 rotVector;
        protected override void Update()
        {
            // read inputs
            state.crouch = canCrouch && (Input.GetKey(KeyCode.C) );
            state.jump = canJump && Input.GetButton("Jump");

            float h = Input.GetAxisRaw("Horizontal");
            float v = Input.GetAxisRaw("Vertical");

            // rotVector is added after the input is normalized, so with no keys pressed the
            // character still moves along it; for example, (0,0,1) gives steady forward motion.
            Vector3 m = rotVector + new Vector3(h, 0, v).normalized;

            // calculate move direction
            if (m != Vector3.zero)
            {
                Vector3 projectedMove = transform.up;
                // Removes the part of m along the character's up axis and normalizes the rest,
                // keeping movement in the ground plane.
                Vector3.OrthoNormalize(ref projectedMove, ref m);

                state.move = m;
            }
            else state.move = Vector3.zero;

            bool walkToggle = Input.GetKey(KeyCode.LeftShift);

            // We select appropriate speed based on whether we're walking by default, and whether the walk/run toggle button is pressed:
            float walkMultiplier = (walkByDefault ? walkToggle ? 1 : 0.5f : walkToggle ? 0.5f : 1);

            state.move *= walkMultiplier;

            // The look target lies 100 units along rotVector, so facing follows rotVector instead
            // of the move input.
            state.lookPos = transform.position + rotVector * 100;

            // The keys are checked in order, so holding hitKey and hitkey3 together gives index 1.
            if (Input.GetKey(hitKey))
            state.actionIndex = 1;
            else
            if (Input.GetKey(hitkey2))
            state.actionIndex = 2;
            else
            if (Input.GetKey(hitkey3))
            state.actionIndex = 3;
            else state.actionIndex = 0;
        }
    }
}
