using System;
using UnityEngine;

[Serializable]
public class OtoAim2 : MonoBehaviour
{
    public Transform Cam;

    private Transform Silah;

    public virtual void Update()
    {
        Silah = GameObject.Find("ANamlu").transform;
        Vector3 vector = transform.position - Silah.transform.position;
        float num = Vector3.Dot(Silah.transform.forward, vector);
        if (num > 15.595f)
        {
            Cam.transform.LookAt(transform);
            float num2 = Cam.transform.rotation.y - 0.01f;
            Quaternion rotation = Cam.transform.rotation;
            rotation.y = num2;
            Cam.transform.rotation = rotation;
        }
    }

    public virtual void Main()
    {
    }
}
