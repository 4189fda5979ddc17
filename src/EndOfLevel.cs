/*
 * Component with empty Start and Update; attaching it adds no behavior.
 */
using UnityEngine;

public class EndOfLevel : MonoBehaviour{

	void Start () {
		
	}


	void Update () {
		
	}
}
