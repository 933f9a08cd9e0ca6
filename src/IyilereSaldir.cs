/*
 * Sends a NavMeshAgent toward the object first found as Asker1 and switches from walking to
 * attacking when it gets close. Start claims that target by renaming it. While DusmanBul is set,
 * Update calls Dusmann to measure the distance and pick an animation. The NavEt flag that Dusmann
 * sets then decides whether Update steers the agent or disables it.
 */
using System;
using UnityEngine;

[Serializable]
public class IyilereSaldir : MonoBehaviour
{
    private Transform Dusman;

    private bool Yuru = true;

    private bool DusmanBul;

    private float Mesafe;

    private int DSayisi;

    private bool NavEt = true;

    private bool Saldir;

    public virtual void Start()
    {
        DusmanBul = true;
        Dusman = GameObject.Find("Asker1").transform;
        // After the rename, a later Find("Asker1") no longer returns this object, so another
        // instance of this script looking up the same name gets a different one or none.
        Dusman.gameObject.name = "IDoldu";
    }

    public virtual void Update()
    {
        if (DusmanBul == true)
        {
            Dusmann();
        }
        if (NavEt == true)
        {
            NavMeshAgent navMeshAgent = GetComponent<NavMeshAgent>();
            // The destination is refreshed every frame, so the agent keeps following the target if
            // it moves.
            navMeshAgent.destination = Dusman.position;
        }
        if (!NavEt)
        {
            gameObject.GetComponent<NavMeshAgent>().enabled = false;
        }
    }

    public virtual void Dusmann()
    {
        Mesafe = Vector3.Distance(transform.position, Dusman.transform.position);
        if (Mesafe < 10)
        {
            Saldir = true;
        }
        // Within 2 units, both flags drop. DusmanBul stays false from then on, so Dusmann is no
        // longer called and the attack state is final.
        if (Mesafe < 2)
        {
            Yuru = false;
            DusmanBul = false;
        }
        if (!Yuru)
        {
            NavEt = false;
            transform.animation.Play("Ksaldiri");
        }
        if (Yuru == true)
        {
            NavEt = true;
            transform.animation.Play("Yurunme");
            // The character faces the target, and then 11 degrees are added to its yaw.
            transform.LookAt(Dusman);
            Vector3 donus = transform.eulerAngles;
            donus.y = transform.eulerAngles.y + 11;
            transform.eulerAngles = donus;
            NavEt = true;
        }
    }

    public virtual void Main()
    {
    }
}
