/*
 * Lists five target kinds, Height, Distance, PanX, PanY and Pivot, numbered from zero.
 */
using UnityEngine;

public enum TargetEnum
{
    Height,
    Distance,
    PanX,
    PanY,
    Pivot,
}
