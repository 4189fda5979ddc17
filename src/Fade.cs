using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Black overlay that fades out at scene start and fades in to load the next scene.
/// </summary>
public class Fade : MonoBehaviour
{
    private string next;
    /// <summary>
    /// Starts fully opaque so each scene opens on black and then clears.
    /// </summary>
    private float opacite = 1.0f;
    private float speed = 0.07f;
    /// <summary>
    /// 1 means clearing, -1 means darkening towards a load, 0 means idle.
    /// </summary>
    private int baisse = 0;
    private bool gagne;
    public List<AudioSource> sounds;

    void Start()
    {
        fadeOut();
    }

    // Update is called once per frame
    public void Update()
    {
        //We make the rectangle in black disappear
        if (opacite > 0.0f && baisse == 1)
        {
            GetComponent<SpriteRenderer>().color = new Color(0.0f, 0.0f, 0.0f, opacite);
            // With speed 0.07 clearing takes about 15 frames from opacity 1.
            opacite -= speed;
            if (opacite <= 0.0f)
            {
                baisse = 0;
            }
        }
        //We make black appear on the rectangle
        if (opacite < 1.0f && baisse == -1)
        {
            GetComponent<SpriteRenderer>().color = new Color(0.0f, 0.0f, 0.0f, opacite);
            // Darkening runs at half speed; at 0.02 it is 0.01 per frame, about 100 frames.
            opacite += speed/2;
            if(opacite >= 1.0f)
            {
                // next must be set before fadeIn or the load has no scene name.
                SceneManager.LoadScene(next);
            }
        }

    }

    /// <summary>
    /// Expects sounds[0] as the win sound and sounds[1] as the lose sound.
    /// </summary>
    public void fadeIn()
    {
        baisse = -1;
        if (gagne)
        {
            sounds[0].Play();
        }
        else
        {
            sounds[1].Play();
        }
        
    }

    public void fadeOut()
    {
        baisse = 1;
    }

    public void setNext(string n)
    {
        next = n;
    }
    public void setSpeed(float f)
    {
        speed = f;
    }
    public void setGagne(bool b){
        gagne = b;
    }
}
