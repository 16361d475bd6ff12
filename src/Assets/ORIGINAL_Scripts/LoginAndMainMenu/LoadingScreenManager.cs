/*
 * Empty component with no startup or per-frame behaviour.
 */
using UnityEngine;

public class LoadingScreenManager : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
