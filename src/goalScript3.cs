/*
 * Final exit: it runs the same fade and bonus sequence as the other goals but fades to
 * menuPrincipal and does not move the player.
 */
using UnityEngine;

public class goalScript3 : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D other){
        if(other.name=="Player"){
            GetComponent<AudioSource>().Play();
            GameObject.Find("Fade").GetComponent<Fade>().setSpeed(0.02f);
            GameObject.Find("Fade").GetComponent<Fade>().setNext("menuPrincipal");
            GameObject.Find("Fade").GetComponent<Fade>().setGagne(true);
            GameObject.Find("Fade").GetComponent<Fade>().fadeIn();
            // The bonus is added first so debugBonus saves it with the others.
            other.gameObject.GetComponent<PlayerScript>().addBonus(false);
            other.gameObject.GetComponent<PlayerScript>().debugBonus();
        }
    }
}
