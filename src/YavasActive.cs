/*
 * Empty component with no behavior in its Start or Update.
 */
using System;
using UnityEngine;

[Serializable]
public class YavasActive : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
