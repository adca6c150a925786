/*
 * Holds one per-object flag that other components read and set.
 */
using UnityEngine;

public class IsAChild : MonoBehaviour {

    public bool IsColliderDoRotate;
}
