using UnityEngine;

/// <summary>
/// Final exit; returns to the main menu with a win fade.
/// </summary>
public class goalScript3 : MonoBehaviour
{
    /// <summary>
    /// addBonus(false) silently records a completion entry before debugBonus saves the level's
    /// treasures.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other){
        if(other.name=="Player"){
            GetComponent<AudioSource>().Play();
            ((Fade)GameObject.Find("Fade").GetComponent(typeof(Fade))).setSpeed(0.02f);
            ((Fade)GameObject.Find("Fade").GetComponent(typeof(Fade))).setNext("menuPrincipal");
            ((Fade)GameObject.Find("Fade").GetComponent(typeof(Fade))).setGagne(true);
            ((Fade)GameObject.Find("Fade").GetComponent(typeof(Fade))).fadeIn();
            ((PlayerScript)other.gameObject.GetComponent(typeof(PlayerScript))).addBonus(false);
            ((PlayerScript)other.gameObject.GetComponent(typeof(PlayerScript))).debugBonus();
        }
    }
}
