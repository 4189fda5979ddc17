/*
 * Abstract component base declaring one Activation method that subclasses must implement.
 */
using UnityEngine;

public abstract class Activated : MonoBehaviour{
	public abstract void Activation();
}
