using UnityEngine;

/// <summary>
/// Level exit that always leads to Level2 with a win fade.
/// </summary>
public class goalScript2 : MonoBehaviour
{
 
    /// <summary>
    /// Nothing stops the player, so entering again restarts the sound and fade.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other){
        if(other.name=="Player"){
            GetComponent<AudioSource>().Play();
            // Needs a scene object named Fade carrying a Fade component.
            GameObject gb =GameObject.Find("Fade");
            ((Fade)gb.GetComponent(typeof(Fade))).setSpeed(0.02f);
            ((Fade)gb.GetComponent(typeof(Fade))).setNext("Level2");
            ((Fade)gb.GetComponent(typeof(Fade))).setGagne(true);
            ((Fade)gb.GetComponent(typeof(Fade))).fadeIn();
            ((PlayerScript)other.gameObject.GetComponent(typeof(PlayerScript))).addBonus(false);
            ((PlayerScript)other.gameObject.GetComponent(typeof(PlayerScript))).debugBonus();
        }
    }
}
