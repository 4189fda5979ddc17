using UnityEngine;

/// <summary>
/// Camera that swings back and forth within bounds of its start angle and can be slowed for a
/// while.
/// </summary>
public class VideoCamera : MonoBehaviour
{
    private float initRot;

    /// <summary>Vitesse angulaire en deg/s (180 = 1/2 tour par seconde)</summary>
    public float speed = 90f;
    /// <summary>Angle max - dans un sens, on amplitude deux fois plus grande d'un coup</summary>
    public float bounds = 90f;
    /// <summary>Compteur de temps pendant lequel on est en rotation lente</summary>
    private float timer;

    /// <summary>Temps passé dans le mode lent</summary>
    private float slow_time = 5;
    private int rotateDir = 1;
    private float currentOrientation;

    /// <summary>
    /// initRot is the centre the sweep bounds are measured from.
    /// </summary>
    void Start()
    {   currentOrientation = 0;
        initRot = transform.eulerAngles.z;
    }

    public void Update()
    {
        float angle = speed * rotateDir * Time.deltaTime;
        // Adding 360 is a full turn and leaves the final angle unchanged.
        transform.Rotate(new Vector3(0, 0, 360 + angle));
        currentOrientation += angle;


        if (timer > 0)
        {
            timer -= Time.deltaTime;
            // Restores the speed halved by Activation once slow_time runs out.
            if (timer <= 0)
                speed = speed * 2;
        }

        //Detection des bornes de rotation
        float offset = (transform.eulerAngles.z - initRot + 360) % 360;
        if (offset > bounds)
            if (offset < (360 - bounds))
                rotateDir = offset < 180 ? -1 : 1;
    }

    public void Activation()
    {
        // Only slows when not already slow, so speed cannot drop below half.
        if (timer <= 0)
        {
            speed = speed / 2;
            // At speed 90 this gives 45 deg/s for 5 seconds, then 90 again.
            timer = slow_time;
        }
    }

    /// <summary>
    /// Draws a debug ray along the local forward axis only; the player argument is unused.
    /// </summary>
    private void VisionToKill(PlayerScript p1)
    {
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, forward, Color.green);
    }
}
