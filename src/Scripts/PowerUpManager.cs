/*
 * A Unity component with no fields or methods, so it adds no behaviour itself.
 */
using UnityEngine;

public class PowerUpManager : MonoBehaviour
{
}
