/*
 * Clamps the X rotation of both arm transforms to a one-degree band every frame, leaving Y and Z
 * as they are.
 */
using UnityEngine;

public class HandsLimits : MonoBehaviour {
	
    public Transform leftArm;
    public Transform rightArm;

    /// <summary>
    /// Angles below 90 or above 270 are shifted into -180..180 so the clamp works across the wrap.
    /// For example, 350 with bounds 340..20 becomes -10 with bounds -20..20, stays unchanged, and
    /// returns as 350.
    /// </summary>
    public float ClampAngle(float angle, float min, float max)
    {
        /* take negative numbers into account */
        if (angle < 90 || angle > 270)
        {
            if (angle > 180) angle -= 360;
            if (max > 180) max -= 360;
            if (min > 180) min -= 360;
        }
                
        angle =  Mathf.Clamp(angle, min, max);

        /* clamp between 0 and 360 */
        if (angle < 0)
            angle += 360;

        return angle;
    }

    public void Update()
    {
        leftArm.eulerAngles = new Vector3(ClampAngle(leftArm.eulerAngles.x, 130, 131),
            leftArm.eulerAngles.y,
            leftArm.eulerAngles.z);

        rightArm.eulerAngles = new Vector3(ClampAngle(rightArm.eulerAngles.x, 130, 131),
          rightArm.eulerAngles.y,
          rightArm.eulerAngles.z);
    }
}
