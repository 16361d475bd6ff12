/*
 * A Unity component with no fields or methods; attached, it does nothing per frame.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
}
