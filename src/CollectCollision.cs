/*
 * Counts collisions with objects tagged Collectable and each frame shows a score built from a base
 * of 495, the sphere's z position and 100 per collectable, minus a penalty that keeps growing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CollectCollision : MonoBehaviour
{
    public Transform Sphere;
    public Text ScoreText;
    public int collected = 0;
    float counter = 0;

    private int score;
    private int score_c = 495;
    private int scoreminus = 0;
    private void OnCollisionEnter(Collision collisioninfo) {
        if (collisioninfo.collider.tag == "Collectable") {
            collected++;
            Debug.Log("we collected");
            Debug.Log(collected);
        }
    }

    private void Update() {
        //printing the score and adding extra score for collecting the collectibles
        score = score_c + (int)Sphere.position.z + (100 * collected) - scoreminus;
        // While the score stays more than 30 above the penalty, counter ticks once per frame and
        // every 60th tick sets the penalty to 30 per 60 ticks, e.g. counter 120 gives 60.
        if (score > scoreminus + 30 && counter % 60 == 0) {
            scoreminus= 10 * ((int)counter/60) *3;
        }
        if (score > scoreminus + 30) {
            counter++;
        }
        ScoreText.text = score.ToString("0");      
    }
}
