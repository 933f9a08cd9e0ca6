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
        float num = Vector3.Dot(Silah.transform.forward, vector);
        if (num > 3.658f)
        {
            transform.LookAt(Sises);
            float num2 = transform.rotation.y - 0.01f;
            Quaternion rotation = transform.rotation;
            rotation.y = num2;
            transform.rotation = rotation;
        }
    }

    public virtual void Main()
    {
    }
}
