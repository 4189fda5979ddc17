/*
 * Trophy display: finds nine sprites by name and hides them, then about 120 frames later shows
 * each one whose slot is set in the player's shared collection table.
 */
using UnityEngine;

public class getCollectable : MonoBehaviour { 

	private bool[,] collection;
	private GameObject[,] tresor = new GameObject[3,3];
	private int cont = 0;
	private int cooldown = 120;
	void Start () {

		PlayerScript player = GameObject.Find("Player").GetComponent<PlayerScript>();
		// Holds a reference to the static table, so it reflects what earlier levels stored.
		collection=player.getCollectable();

		// Row i-1 takes the sprites with suffix i; columns 0, 1 and 2 are the three sprite
		// families.
		for(int i=1;i<4;i++){
			string s = "sp_chariot"+i;
			Debug.Log(GameObject.Find("sp_chariot1"));
			tresor[i-1,0] = GameObject.Find(s).gameObject;
			s = "sp_gemme_bleu"+i;
			tresor[i-1,1] = GameObject.Find(s).gameObject;
			s = "sp_gemme_rose"+i;
			tresor[i-1,2] = GameObject.Find(s).gameObject;
		}

		for(int i=0;i<3;i++){
			for(int j=0;j<3;j++){
				tresor[i,j].SetActive(false);
			}
		

		}
	}

	public void draw(){
		for(int i=0;i<3;i++){
			for(int j=0;j<3;j++){
				if(collection[i,j]){
					tresor[i,j].SetActive(true);
				}
				
			}
		}
	}
	/// <summary>
	/// cont reaches 120 on the 120th frame, draws once, then stays at 121, so draw never repeats.
	/// </summary>
	void Update () {
		if(cont<cooldown){
			cont++;
		}
		if(cont==cooldown){
			cont++;
			draw();
		}
	}
}
