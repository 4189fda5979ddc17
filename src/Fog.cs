/*
 * Fog cloud whose Activation toggles its own visibility and the allergy state of each listed
 * enemy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fog : MonoBehaviour
{
    public bool fogAtStart;
    public List<scriptEnnemi> victimes = new List<scriptEnnemi>();

    /// <summary>
    /// fogAtStart sets initial visibility; when false the object is disabled immediately.
    /// </summary>
    public void Start(){
        this.gameObject.SetActive(fogAtStart);
    }


    public void Activation()
    {
        
        this.gameObject.SetActive(!this.gameObject.activeSelf);
        for(int i=0; i<victimes.Count;i++){
            victimes[i].toxines();
        }
    }
}
