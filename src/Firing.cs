using UnityEngine;

/// <summary>
/// The player car's guns: lasers while the Bullets button is held, one missile a click.
/// </summary>
public class Firing : MonoBehaviour {

    /// <summary>
    /// Static so UICarControl can set the buttons and MissileCollection can clear stopMissile.
    /// </summary>
    public static bool fireBullets, missileFire, stopMissile;

    public Transform laserPrefab;
    public Transform missilePrefab;
    public float fireFreq;

    float lastShot;

    // Use this for initialization
    void Start ()
    {
        stopMissile = false;
    }

    // Update is called once per frame
    void Update ()
    {
        // Each laser costs one bullet, so an empty bar fires nothing.
        if (fireBullets && UIHealthBar.currentBulletBar > 0 && Time.time > lastShot + fireFreq)
        {
            lastShot = Time.time;
            Instantiate(laserPrefab, transform.position, transform.rotation);
            UIHealthBar.currentBulletBar -= 1;
        }

        if (missileFire && !stopMissile)
        {
            Instantiate(missilePrefab, transform.position, transform.rotation);
            UIMissile.missileCount -= 1;
            // Out of missiles until a pickup clears stopMissile.
            if (UIMissile.missileCount <= 0)
            {
                stopMissile = true;
            }
        }
    }
}
