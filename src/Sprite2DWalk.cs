/*
 * Declares two serializable enums: one with three X/Y members, one with four members.
 */
using System;
using UnityEngine;

[Serializable]
public enum HareketModu
{
    XveY,
    SadeceX,
    SadeceY

}
[Serializable]
public enum ReferansNoktasi
{
    SolAlt,
    SolUst,
    SagAlt,
    SagUst
}
