using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

/// <summary>
/// Holds the camera reference for the background; nothing else lives here.
/// </summary>
public class GalacticBackground : MonoBehaviour
{
    public Camera cam;
}
