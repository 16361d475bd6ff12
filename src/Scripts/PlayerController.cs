/*
 * A Unity component whose only state is the public shieldMode flag; it has no methods.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public bool shieldMode;
}
