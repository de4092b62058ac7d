/*
 * Reacts to the player's collisions. An Obstacle ends the run: it plays a sound, copies the shown
 * score into the final-score text, hides the live score, fades one image, knocks the rigidbody
 * upward by hitforce and turns off PlayerMovement, then after delays reveals a second image and
 * loads the menu. A Collectable raises the movement's forward force and plays a chime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerCollision : MonoBehaviour
{
    public PlayerMovement movement;
    public Image image;
    public Rigidbody rb;
    public float hitforce;
    public float addition;
    public Image image2;
    public AudioSource oof;
    public AudioSource bling;
    public Text finalscore;
    public Text score;

    private void OnCollisionEnter(Collision collisioninfo) {
        if (collisioninfo.collider.tag == "Obstacle")
        {   Debug.Log("we hit");
            oof.Play();
            finalscore.text = score.text;
            // Both coroutines start together, so both delays count from the hit: the image appears
            // at 1.5 s and the menu loads at 4 s.
            StartCoroutine(StartWait(1.5f, "img"));
            StartCoroutine(StartWait(4f, "scene"));
            score.enabled = false;            
            Color tempColor = image.color;
            tempColor.a = 0.3f;
            image.color = tempColor;
            rb.AddForce(0, hitforce, 0);
            movement.enabled = false;
            
        }

        if (collisioninfo.collider.tag == "Collectable")
        {
            movement.forwardforce = movement.forwardforce + addition;
            bling.Play();
            
        }
    }
    /// <summary>
    /// The action: "img" shows the second image, "scene" loads the menu; other values only wait.
    /// </summary>
    IEnumerator StartWait(float seconds, string action) {
       
        yield return new WaitForSeconds(seconds);
        if (action.Equals("img")) {
            Color tempColor = image2.color;
            tempColor.a = 0.7f;
            image2.color = tempColor;
        }
        if (action.Equals("scene")) {
        SceneManager.LoadScene("Menu");
        }
    }
}
