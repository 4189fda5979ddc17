using UnityEngine;

/// <summary>
/// Moves its object by movement each frame for delay frames, then stops.
/// </summary>
public class Papyrus : MonoBehaviour
{
    public int delay;
    public Vector3 movement;


    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(delay>0){
            delay--;
            this.transform.Translate(movement);
        }
    }
}
