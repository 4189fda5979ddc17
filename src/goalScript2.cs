/*
 * Exit variant that always leads to Level2 with the slow success fade, adding the goal bonus
 * before saving the level's row.
 */
using UnityEngine;

public class goalScript2 : MonoBehaviour
{
 
    public void OnTriggerEnter2D(Collider2D other){
        if(other.name=="Player"){
            GetComponent<AudioSource>().Play();
            GameObject gb =GameObject.Find("Fade");
            gb.GetComponent<Fade>().setSpeed(0.02f);
            // The target scene is fixed here, not set per instance.
            gb.GetComponent<Fade>().setNext("Level2");
            gb.GetComponent<Fade>().setGagne(true);
            gb.GetComponent<Fade>().fadeIn();
            other.gameObject.GetComponent<PlayerScript>().addBonus(false);
            other.gameObject.GetComponent<PlayerScript>().debugBonus();
        }
    }
}
