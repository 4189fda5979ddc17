/*
 * Player controller: while focus is set, it pushes the rigidbody along the input axes and snaps
 * its rotation to one of eight directions. It also gathers up to three bonuses for the current
 * scene in a per-instance array. On level completion it copies them into a static three-by-three
 * table that all instances share and that outlives scene loads, and getCollectable reads that
 * table for display.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class PlayerScript : MonoBehaviour
{

    private Rigidbody2D character;
    public float speed = 0.5f;
    /// <summary>
    /// Rows are level slots and columns are bonus indices; because it is static, values persist
    /// across scene loads.
    /// </summary>
    static private bool[,] collection = new bool[3, 3];
    public int nbPoint = 0;
    /// <summary>
    /// Fills from index 0 upward; a fourth bonus in the same scene is ignored.
    /// </summary>
    private bool[] collTemp = new bool[3];
    public bool focus;
    public List<AudioSource> sounds;
    void Start()
    {
        character = GetComponent<Rigidbody2D>();
        // sounds needs at least two entries: index 0 is the pickup sound and index 1 plays at
        // start.
        sounds[1].Play();
       
    }

    public void addBonus(bool sound){
        if(sound)
            sounds[0].Play();
        int i = 0;
        // Finds the first free slot; with slots 0 and 1 taken, i stops at 2.
        while(i<3 && collTemp[i]){
            i++;
        }
        if(i<3)
        collTemp[i] = true;
    }


    public void debugBonus()
    {
        // Only the three named level scenes map to a row, so this must be called from one of them;
        // otherwise level stays -1.
        int level = -1;
        Scene scene = SceneManager.GetActiveScene();
        // Slots do not follow scene names: Level1 is 0, Level3 is 1, Level2 is 2.
        switch(scene.name){
            case "Level1":
                level = 0;
                break;
            case "Level2":
                level = 2;
                break;
            case "Level3":
                level = 1;
                break;
            default:
                break;
        }

        Debug.Log(scene.name+" "+level);
        // Overwrites the whole row, so replaying a level replaces its earlier results instead of
        // merging them.
        for (int i = 0; i < 3; i++){
                collection[level,i] = collTemp[i];
        }
        
        

        // Logs all nine slots of the shared table.
        for (int i = 0; i < 3; i++){
            for (int j = 0; j < 3; j++){
                Debug.Log("Level "+i+" Collectable "+j+" : "+collection[i,j]);
            }
            
        }


    }

    /// <summary>
    /// Runs only for the player that holds focus; speed scales the applied force, not the velocity,
    /// so the body accelerates.
    /// </summary>
    void FixedUpdate()
    {
        if (focus)
        {

            float moveHorizontal = Input.GetAxis("Horizontal");
            float moveVertical = Input.GetAxis("Vertical");
            Vector2 movement = new Vector2(moveHorizontal, moveVertical);
            movement *= speed;
            character.AddForce(movement);
           

            // Rotation changes only when both axes read exactly -1, 0 or 1; intermediate smoothed
            // input keeps the last facing.
            if (moveHorizontal == 0 && moveVertical==1)
            {
                transform.rotation = Quaternion.AngleAxis(90f, Vector3.forward);
            }

            else if (moveHorizontal == 1 && moveVertical==0)
            {
                transform.rotation = Quaternion.AngleAxis(0f, Vector3.forward);
            }

            else if (moveHorizontal == 1 && moveVertical==1)
            {
                transform.rotation = Quaternion.AngleAxis(45f, Vector3.forward);
            }
            // The two if chains test disjoint input pairs, so at most one rotation applies per
            // step.
            if (moveHorizontal == 0 && moveVertical == -1)
            {
                transform.rotation = Quaternion.AngleAxis(270f, Vector3.forward);
            }

            else if (moveHorizontal == -1 && moveVertical == 0)
            {
                transform.rotation = Quaternion.AngleAxis(180f, Vector3.forward);
            }

            else if (moveHorizontal == -1 && moveVertical == -1)
            {
                transform.rotation = Quaternion.AngleAxis(225f, Vector3.forward);
            }
            else if (moveHorizontal == 1 && moveVertical == -1)
            {
                transform.rotation = Quaternion.AngleAxis(315f, Vector3.forward);
            }
            else if (moveHorizontal == -1 && moveVertical == 1)
            {
                transform.rotation = Quaternion.AngleAxis(135f, Vector3.forward);
            }
        }
       
      
    }
    /// <summary>
    /// Returns the static table itself, not a copy, so callers see later updates.
    /// </summary>
    public bool[,] getCollectable(){
        return collection;
    }
}
