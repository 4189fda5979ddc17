/*
 * Credits screen that returns to menuPrincipal on any key press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scriptCredit : MonoBehaviour{
	
	void Start () {
		
	}
	
	void Update () {
		if(Input.anyKeyDown){
			SceneManager.LoadScene("menuPrincipal");
		}
	}
}
