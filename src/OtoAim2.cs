/*
 * Points Cam at this object when it lies more than 15.595 units ahead of the ANamlu object's
 * forward axis. The distance is measured by a dot product, as in OtoAim, and the rotation is
 * offset the same way.
 */
using System;
using UnityEngine;

[Serializable]
public class OtoAim2 : MonoBehaviour
{
    public Transform Cam;

    private Transform Silah;

    public virtual void Update()
    {
        // The weapon is looked up by name every frame, so an object called ANamlu must exist
        // whenever this runs.
        Silah = GameObject.Find("ANamlu").transform;
        Vector3 fark = transform.position - Silah.transform.position;
        float ileriMesafe = Vector3.Dot(Silah.transform.forward, fark);
        if (ileriMesafe > 15.595f)
        {
            Cam.transform.LookAt(transform);
            Quaternion donus = Cam.transform.rotation;
            donus.y -= 0.01f;
            Cam.transform.rotation = donus;
        }
    }

    public virtual void Main()
    {
    }
}
