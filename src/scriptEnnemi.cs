/*
 * Patrolling enemy: it reads waypoints from its child transforms and pushes its rigidbody toward
 * the current one with force along unit axes. On arrival it advances to the next point, wrapping
 * when loop is set and reversing otherwise. The last child is left out of the path; toxines shows
 * or hides it and pauses movement.
 */
using System.Collections.Generic;
using UnityEngine;

public class scriptEnnemi : MonoBehaviour
{
    public float speed;
    public bool loop;

    private float dirH, dirV;
    private Rigidbody2D character;
    private int iPoint;
    private List<Vector2> listPoint;
    private int sens;
    bool allergy = false;
   

    void Start()
    {

        character = GetComponent<Rigidbody2D>();
        iPoint = 1;
        sens = 1;
        listPoint = new List<Vector2>();
        // childCount-1 skips the last child; with only one child the list is empty, and Update and
        // calculeDirection return early.
        for (int i = 0; i < transform.childCount-1; i++)
        {
            float pointX = transform.GetChild(i).position.x;
            float pointY = transform.GetChild(i).position.y;
            listPoint.Add(new Vector2(pointX, pointY));
          
        }
        calculeDirection();

    }

    void Update()
    {
        if(allergy || transform.childCount==1)return;
        Vector2 movement = new Vector2(dirH, dirV);
        movement *= speed;
        character.AddForce(movement);

        Vector2 pos = new Vector2(transform.position.x, transform.position.y);



        // Arrival means the distance rounds to zero in tenths, which is about 0.05 units or less.
        if (Mathf.Round(Vector2.Distance(pos, listPoint[iPoint])*10)==0)
        {
            // Velocity is cleared so the next leg starts from rest.
            character.velocity=new Vector3(0,0,0); 
            Vector3 test = transform.position;
            test.Set(listPoint[iPoint].x, listPoint[iPoint].y, 0);


            iPoint+=sens;

            // With three points and loop set, index 3 wraps to 0. Otherwise, at index 3 sens
            // becomes -1 and iPoint becomes 3-2=1; at -1 sens becomes 1 and iPoint becomes 1.
            if (loop && iPoint==listPoint.Count)
            {
                iPoint %= listPoint.Count;
            }
            else if (iPoint == listPoint.Count || iPoint<0)
            {
                sens *= (-1);

                iPoint = iPoint + sens * 2;
            }

            calculeDirection();
        }
    }

    private void calculeDirection()
    {
        if(transform.childCount==1)return;
        float targetX = listPoint[iPoint].x - transform.position.x;
        float targetY = listPoint[iPoint].y - transform.position.y;

        dirH = 0;
        dirV = 0;
        // Each axis becomes -1, 0 or 1; offsets under about 0.05 count as zero.
        if (Mathf.Round(10 * targetX) != 0)
        {
            dirH = targetX / Mathf.Abs(targetX);
        }

        if (Mathf.Round(targetY * 10) != 0)
        {
            dirV = targetY / Mathf.Abs(targetY);
        }

        if (dirH == 1)
        {
            transform.rotation = Quaternion.AngleAxis(0f, Vector3.forward);
        }
        else if (dirH == -1)
        {
            transform.rotation = Quaternion.AngleAxis(180f, Vector3.forward);
        }

        // Vertical rotation is set after horizontal, so diagonal movement faces up or down.
        if (dirV == 1)
        {
            transform.rotation = Quaternion.AngleAxis(90f, Vector3.forward);
        }
        else if (dirV == -1)
        {
            transform.rotation = Quaternion.AngleAxis(270f, Vector3.forward);
        }

    }

    /// <summary>
    /// This is a toggle, so a second fog activation resumes the patrol; the last child's active
    /// state flips with it.
    /// </summary>
    public void toxines(){
        allergy = !allergy;
        transform.GetChild(transform.childCount-1).gameObject.SetActive(!transform.GetChild(transform.childCount-1).gameObject.activeSelf);
    }

    


}
