/*
 * An empty component with no fields or behavior.
 */
using UnityEngine;

public class WaterTools : MonoBehaviour
{
}
