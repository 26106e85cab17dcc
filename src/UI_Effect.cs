/*
 * Calls go in this order: setEffectUI names the target and listener, addAlphaEffect turns the fade
 * on, setAlphaValue gives its numbers, then playAlpha starts it and Update advances it each frame
 * until it reports back. setAlphaDefaultValue stops a running fade and puts the start alpha back.
 * Only a UIWidget on the target is changed; a target without one is skipped.
 */
using UnityEngine;

/// <summary>
/// A fade on one object: after delay, the widget's alpha goes from "from" to "to" over duration,
/// then the listener gets effectOver(ET_ALPHA, effect_key).
/// </summary>
public class UI_Effect : MonoBehaviour
{
    public int effect_key = -1;

    GameObject target;
    UI_EffectInterface listener;
    bool hasAlpha = false;
    bool playing = false;
    float duration;
    float delay;
    float from;
    float to;
    float time;

    public void setEffectUI(GameObject go, UI_EffectInterface listener, int key)
    {
        target = go;
        this.listener = listener;
        effect_key = key;
    }

    public void addAlphaEffect()
    {
        hasAlpha = true;
    }

    public void setAlphaValue(float duration, float delay, float from, float to)
    {
        this.duration = duration;
        this.delay = delay;
        this.from = from;
        this.to = to;
    }

    public void setAlphaDefaultValue()
    {
        playing = false;
        setAlpha(from);
    }

    public void playAlpha()
    {
        // Without addAlphaEffect this does nothing, so the listener never hears that the effect
        // ended.
        if (!hasAlpha)
        {
            return;
        }
        time = 0;
        setAlpha(from);
        playing = true;
    }

    void Update()
    {
        if (!playing)
        {
            return;
        }
        time += Time.deltaTime;
        // Example: delay 0.5 and duration 1 give t = 0.5 at time 1.0, so alpha is halfway; before
        // the delay t stays 0, and a zero duration jumps straight to 1.
        float t = duration > 0 ? System.Math.Min(1f, System.Math.Max(0f, (time - delay) / duration)) : 1;
        setAlpha(from + (to - from) * t);
        // The fade ends by elapsed time, not by t, so with zero duration it still waits out the
        // delay at "to"; listener must be set, as it is called here unchecked.
        if (time >= delay + duration)
        {
            playing = false;
            listener.effectOver(EffectType.ET_ALPHA, effect_key);
        }
    }

    void setAlpha(float alpha)
    {
        // Looked up each frame; a null target or one with no UIWidget leaves everything unchanged.
        UIWidget widget = target == null ? null : target.GetComponent<UIWidget>();
        if (widget != null)
        {
            Color c = widget.color;
            c.a = alpha;
            widget.color = c;
        }
    }
}
