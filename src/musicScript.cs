/*
 * Same single-instance persistence as musMenu, with its own static slot, so each class keeps one
 * object.
 */
using UnityEngine;

public class musicScript : MonoBehaviour
{
	static GameObject music = null;

	private void Awake() {
		DontDestroyOnLoad(transform.gameObject);
        if (music == null){
            music = this.gameObject;
        }
        else
        {
            Destroy(this.gameObject);
        }
	}
}
