/*
 * Holds a colour and a scale factor; its gizmo callback draws nothing.
 */
using UnityEngine;

public class DummyRender : MonoBehaviour {

	public Color color;
	public float scaleMulti = 1;



	private void OnDrawGizmos () {

	}
}
