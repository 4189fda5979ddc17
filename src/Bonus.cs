/*
 * Pickup that, when the object named Player enters its trigger, records one bonus with sound and
 * removes itself.
 */
using UnityEngine;

public class Bonus : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.name == "Player"){
            other.gameObject.GetComponent<PlayerScript>().addBonus(true);
            Destroy(this.gameObject);
        }
        
    }
}
