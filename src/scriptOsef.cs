/*
 * Toggles its renderer when a 3D collider enters its trigger; 2D colliders do not call this.
 */
using UnityEngine;

public class scriptOsef : MonoBehaviour
{
	void OnTriggerEnter(Collider other) {
		Renderer renderer = GetComponent<Renderer>();
		renderer.enabled = !renderer.enabled;
	}
}
