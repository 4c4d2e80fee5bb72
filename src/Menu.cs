/*
 * Scene-level buttons: one loads the "World" scene and the other quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public void Play()
    {
        SceneManager.LoadScene("World");
    }
    
    public void Quit()
    {
        Application.Quit();
    }
}
