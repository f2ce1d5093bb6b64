/*
 * Eases the menu camera toward a target pose. SetNewPos picks that pose by index from positions,
 * and Update glides the camera's position and rotation toward it every frame.
 */
using UnityEngine;

[System.Serializable]
public class camera_pointData
{
    public Vector3 pos;
    public Vector3 rot;
}

public class CameraMenuController : MonoBehaviour {

    public camera_pointData[] positions;

    public camera_pointData currentPoint;

    public float speed;

    public void Update()
    {
        // Each frame covers a fixed fraction of the remaining gap, so the camera slows as it nears
        // the target; for example, speed 2 at 60 fps closes about 3% per frame.
        transform.position = Vector3.Lerp(transform.position, currentPoint.pos, speed * Time.deltaTime);

        Vector3 from = transform.rotation.eulerAngles;
        // LerpAngle takes the shorter way round, so easing from 350 to 10 degrees passes through
        // 0.
        Vector3 rot = new Vector3(Mathf.LerpAngle(from.x, currentPoint.rot.x, speed * Time.deltaTime), Mathf.LerpAngle(from.y, currentPoint.rot.y, speed * Time.deltaTime), Mathf.LerpAngle(from.z, currentPoint.rot.z, speed * Time.deltaTime));

        transform.eulerAngles = rot;
    }

    public void SetNewPos(int id)
    {
        currentPoint = positions[id];
    }

    
}
