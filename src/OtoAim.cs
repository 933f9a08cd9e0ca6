/*
 * Turns this object toward Sises, but only when Sises is more than 3.658 units ahead along the
 * weapon's forward axis. The dot product measures that distance, so a target beside or behind the
 * weapon is ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class OtoAim : MonoBehaviour
{
    public Transform Sises;

    public Transform Silah;

    public virtual void Update()
    {
        Vector3 fark = Sises.position - Silah.transform.position;
        float ileriMesafe = Vector3.Dot(Silah.transform.forward, fark);
        if (ileriMesafe > 3.658f)
        {
            transform.LookAt(Sises);
            Quaternion donus = transform.rotation;
            // This shifts the raw y component of the quaternion, not an angle in degrees, so the
            // offset is small and not linear.
            donus.y -= 0.01f;
            transform.rotation = donus;
        }
    }

    public virtual void Main()
    {
    }
}
