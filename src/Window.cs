using UnityEngine;

/// <summary>
/// A window that Windows opens and closes by id. Closing reports back to Windows, which unshelves
/// the god power and resumes the game once no window is left open.
/// </summary>
public class Window : MonoBehaviour
{
    public string id;

    public void Open()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Also the target of the window's own close button.
    /// </summary>
    public void Close()
    {
        gameObject.SetActive(false);
        Windows.Instance.Internal_CloseStateUpdate(id);
    }
}
