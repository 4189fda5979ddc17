/*
 * Main menu button handlers: they load the map or credit scene, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scripteMenu : MonoBehaviour {

	public void launchGame(){
		SceneManager.LoadScene("map");
	}
	
	public void showCredits(){
		SceneManager.LoadScene("credit");
	}

	public void quitGame(){
		Application.Quit();
	}
}
