using UnityEngine;

/// <summary>
/// Place this in your main menu scene or a persistent DontDestroyOnLoad object
/// </summary>
public class CoroutineRunner : MonoBehaviour
{
    public static CoroutineRunner Instance;

    private void Awake()
    {
        // A later copy destroys itself, so only the first instance survives scene loads.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
