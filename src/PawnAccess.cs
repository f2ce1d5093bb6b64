/*
 * Publishes the last instance to wake as a static; a later one overwrites it instead of destroying
 * itself.
 */
using UnityEngine;

public class PawnAccess : MonoBehaviour {

    private static PawnAccess ThisInstance;
    public static PawnAccess instance
    {
        get { return ThisInstance; }
    }

    void Awake()
    {
        ThisInstance = this;
    }
}
