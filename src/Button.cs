/*
 * Trigger pad that, when a collider enters it, calls Activation on every door, laser, fog and
 * video camera in its four lists, in that order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Button : MonoBehaviour
{
    public List<Door> targetsD = new List<Door>();
    public List<Laser> targetsL = new List<Laser>();
    public List<Fog> targetsF = new List<Fog>();
    public List<VideoCamera> targetsV = new List<VideoCamera>();
    
    /// <summary>
    /// There is no name check, so any entering collider presses it; doors and fog toggle, so a
    /// second press reverts them.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        for(int i=0;i<targetsD.Count;i++)
        {
            targetsD[i].Activation();
        }
        for(int i=0;i<targetsL.Count;i++)
        {
            targetsL[i].Activation();
        }
        for(int i=0;i<targetsF.Count;i++)
        {
            targetsF[i].Activation();
        }
        for(int i=0;i<targetsV.Count;i++)
        {
            targetsV[i].Activation();
        }
    }
}
