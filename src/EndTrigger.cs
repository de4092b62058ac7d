/*
 * Loads the win scene when anything at all collides with this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndTrigger : MonoBehaviour
{
   public void OnCollisionEnter(Collision collision) {

        SceneManager.LoadScene("win");
    }

}
