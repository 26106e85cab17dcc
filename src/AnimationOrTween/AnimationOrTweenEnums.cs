/*
 * Enums for tween playback direction, and for when a target is enabled before playing or disabled
 * after playing forward or in reverse.
 */
using UnityEngine;

namespace AnimationOrTween
{
    //动画动情方向
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }



}
