/*
 * Empty component class; it defines no fields or callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeToBlack : MonoBehaviour
{
    
}
