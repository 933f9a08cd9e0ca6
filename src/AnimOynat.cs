/*
 * Replays the uzaygemisi animation every frame; with Baska set it also keeps Time.timeScale at 1.
 */
using UnityEngine;
using System;

public class AnimOynat : MonoBehaviour
{
public Boolean Baska;
public void Start()
{
gameObject.animation.Play("uzaygemisi");
}
public void Update()
{
gameObject.animation.Play("uzaygemisi");
if (Baska==true)
Time.timeScale=1;
}
}
