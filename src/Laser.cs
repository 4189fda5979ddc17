/*
 * Laser beam that reloads the current scene through the Fade object when the player touches it; a
 * button can switch it off for a set number of frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Laser : MonoBehaviour
{
    public int time=300;
    private int tic = 0;

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.name=="Player"){
            GameObject gb =GameObject.Find("Fade");
            Scene scene = SceneManager.GetActiveScene();
            // setGagne(false) makes the fade play the failure sound before reloading the same
            // scene.
            gb.GetComponent<Fade>().setGagne(false);
            gb.GetComponent<Fade>().setNext(scene.name);
            gb.GetComponent<Fade>().fadeIn();
            Destroy(other.gameObject);
        }
    }

    /// <summary>
    /// Hides and disarms the beam, then sets tic to time for Update to count down.
    /// </summary>
    public void Activation(){      
        GetComponent<Renderer>().enabled = false;
        GetComponent<Collider2D>().enabled = false;
        tic = time;
    }

    /// <summary>
    /// With the default time of 300 the beam returns 300 frames later; tic at 0 means idle.
    /// </summary>
    public void Update(){
        if(tic!= 0){
            tic--;
            if(tic == 0){
                GetComponent<Renderer>().enabled = true;
                GetComponent<Collider2D>().enabled = true;
            }

        }
    }
}
