/*
 * Door whose Activation toggles its whole object between active and inactive.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    

    public void Activation()
    {
        this.gameObject.SetActive(!this.gameObject.activeSelf);
    }
}
