/*
 * Plays the second fall animation whenever this object's renderer becomes visible to a camera.
 */
using UnityEngine;

public class FallingPlatform1 : MonoBehaviour
{
    public Animator anim;
    public float waitToBegin;

    private void OnBecameVisible()
    {
        anim.Play("Fall Platform 2");
    }
}
