/*
 * Turns this object to face Sises whenever Sises is more than 3.658 units ahead along Silah's
 * forward axis. It then subtracts 0.01 from the raw quaternion y component, which is not an angle
 * in degrees.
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
        Vector3 vector = Sises.position - Silah.transform.position;
        // The dot product gives the target's distance along the gun's forward direction. Targets
        // behind the gun give negative values and are ignored.
        float num = Vector3.Dot(Silah.transform.forward, vector);
        if (!(num <= 3.658f))
        {
            ((Component) this).transform.LookAt(Sises);
            float num2 = ((Component) this).transform.rotation.y - 0.01f;
            Quaternion rotation = ((Component) this).transform.rotation;
            rotation.y = num2;
            ((Component) this).transform.rotation = rotation;
        }
    }

    public virtual void Main()
    {
    }
}
