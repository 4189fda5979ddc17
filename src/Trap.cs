/*
 * Hazard that, through a trigger or a solid collision, destroys the player and fades to a reload
 * of the current scene with the failure sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Trap : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D other){
        if(other.name == "Player"){
            GameObject gb =GameObject.Find("Fade");
            Scene scene = SceneManager.GetActiveScene();
            gb.GetComponent<Fade>().setNext(scene.name);
            gb.GetComponent<Fade>().setGagne(false);
            gb.GetComponent<Fade>().fadeIn();
            Destroy(other.gameObject);
        } 
    }
    /// <summary>
    /// Handles traps with a non-trigger collider; Collision2D exposes the name through its
    /// transform.
    /// </summary>
    public void OnCollisionEnter2D(Collision2D other){
        if(other.transform.name == "Player"){
            GameObject gb =GameObject.Find("Fade");
            Scene scene = SceneManager.GetActiveScene();
            gb.GetComponent<Fade>().setNext(scene.name);
            gb.GetComponent<Fade>().setGagne(false);
            gb.GetComponent<Fade>().fadeIn();
            Destroy(other.gameObject);
        }
    }
}
