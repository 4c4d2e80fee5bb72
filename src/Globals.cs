/*
 * A persistent singleton that holds the current GameState and opens the exit window when Escape is
 * pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Globals : MonoBehaviour
{
    public static Globals Instance { get; private set; }
    public GameState gameState;

    void Awake()
    {
        // A second copy destroys its whole GameObject, so the first instance is the one kept
        // across scene loads.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Windows.Instance.Show("exit");
        }
    }

    /// <summary>
    /// IsActive is false when no instance exists yet.
    /// </summary>
    public static bool IsActive => Instance != null && Instance.gameState == GameState.Active;
}
