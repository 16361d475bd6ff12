/*
 * Makes the eye blink on a loop. Once the timer passes -2 the animator runs; at -2.6 it stops and
 * the timer resets to -0.8, giving 1.2 s idle and then 0.6 s of animation in each cycle.
 */
using UnityEngine;

public class EyeBlink : MonoBehaviour
{
    public float onAnimatorTimer;
    public Animator anim;

    void Start()
    {
        
    }

    void Update()
    {
        onAnimatorTimer -= Time.deltaTime;
        if (onAnimatorTimer<=-2)
        {
            anim.enabled = true;
        }

        if (onAnimatorTimer <= -2.6f)
        {
            onAnimatorTimer = -0.8f;
            anim.enabled = false;
        }
    }
}
