/*
 * Keeps one music object alive across scene loads; any later copy destroys itself in Awake.
 */
using UnityEngine;

public class musMenu : MonoBehaviour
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
	void Update () {
		
	}
}
