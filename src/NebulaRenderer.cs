/*
 * Holds drift angle, drift speed and a parallax fraction; no behaviour here.
 */
using UnityEngine;

public class NebulaRenderer : MonoBehaviour
{
    public float driftAngle;
    public float driftSpeed;
    public float parallaxFrac;
}
