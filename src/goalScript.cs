/*
 * Level exit: when the player enters, it snaps the player onto the goal, plays its sound and
 * starts a slow success fade to the scene named in next. Afterwards it moves the goal and player
 * together by direction each frame. It also adds the final bonus and stores the level's bonus row.
 */
using UnityEngine;

public class goalScript : MonoBehaviour
{

    public Vector3 direction;
    private bool end;
    public string next;
    PlayerScript p = null;

    void Start()
    {
       
        end = false;
  
      
    }
// Update is called once per frame
    void Update()
    {
        if (end)
        {
            this.transform.Translate(direction);
            p.transform.Translate(direction);
        }
    }

    public void OnTriggerEnter2D(Collider2D other){
        if(other==null)return;

        if (other.name == "Player")
        {
            end = true;
            // The player reference is kept so Update can carry it along with the goal.
            p = GameObject.Find(other.name).GetComponent<PlayerScript>(); 
            p.transform.position = this.transform.position;
            p.transform.rotation = this.transform.rotation;
            GetComponent<AudioSource>().Play();
            // Fade adds half this speed per frame, so 0.01 opacity per frame and about 100 frames
            // to full black.
            GameObject.Find("Fade").GetComponent<Fade>().setSpeed(0.02f);
            GameObject.Find("Fade").GetComponent<Fade>().setNext(next);
            GameObject.Find("Fade").GetComponent<Fade>().setGagne(true);
            GameObject.Find("Fade").GetComponent<Fade>().fadeIn();
            // addBonus runs before debugBonus so the goal's own bonus is saved in the row.
            other.gameObject.GetComponent<PlayerScript>().addBonus(false);
            other.gameObject.GetComponent<PlayerScript>().debugBonus();
        }

    }
}
