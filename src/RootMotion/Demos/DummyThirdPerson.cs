/*
 * Declares an animation subclass with empty Start and Update, and a melee subclass that adds no
 * members.
 */
using UnityEngine;

namespace RootMotion.Demos
{
    public class DummyAnimationThirdPerson : CharacterAnimationThirdPerson
    {
        void Start()
        {

        }
        void Update()
        {


        }
    }

    public class DummyThirdPerson : CharacterMeleeDemo
    {

    }
}
