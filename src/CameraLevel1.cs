/*
 * Moves the camera between two backgrounds on each Fire1 press and flips which of the two players
 * takes movement input.
 */
using UnityEngine;

public class CameraLevel1 : MonoBehaviour
{
  private bool etat=true;

  private void Update()
  {
    if (Input.GetButtonDown("Fire1")){
      GameObject target;
      // While etat is true the next press goes to Background2, otherwise to Background; the flag
      // alternates after each move.
      if (etat)
      {
        target = GameObject.Find("Background2");
      }
      else
      {
        target = GameObject.Find("Background");
      }
      this.transform.position = target.transform.position;
      etat = !etat;
      // Flipping both focus flags keeps one player active as long as they start opposite.
      GameObject obj = GameObject.Find("Player");
      PlayerScript script= obj.GetComponent<PlayerScript>();
      script.focus = !script.focus;
      obj = GameObject.Find("Player2");
      script = obj.GetComponent<PlayerScript>();
      script.focus = !script.focus;
    }
  }
}
