/*
 * Wall that destroys itself as soon as any collider enters its trigger.
 */
using UnityEngine;

public class FalseWall : MonoBehaviour
{
	public void OnTriggerEnter2D(Collider2D other){
		Destroy(this.gameObject);
	}
}
