/*
 * Button handler that logs a message, then asks the application to quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Exitgame : MonoBehaviour
{
    public void NewGameBtn()
    {
        Debug.Log("QUIT?");
        Application.Quit();

    }

}
