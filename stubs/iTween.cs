// Stand-in for the iTween plug-in: MoveTo, RotateTo and ScaleTo take an object from where it is now to the
// given x, y, z over "time" seconds, a frame at a time and linearly (easing is not drawn here).
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce }

    string kind;
    bool local;
    float time, elapsed;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Tween(target, "move", args);

    public static void RotateTo(GameObject target, Hashtable args) => Tween(target, "rotate", args);

    public static void ScaleTo(GameObject target, Hashtable args) => Tween(target, "scale", args);

    /// <summary>
    /// Keys other than time, islocal and x, y, z, such as delay, easetype or oncomplete, are
    /// ignored here, unlike the real iTween, which honours them.
    /// </summary>
    static void Tween(GameObject target, string kind, Hashtable args)
    {
        Destroy(target.GetComponents<iTween>().FirstOrDefault(t => t.kind == kind));
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = args["islocal"] is true;
        // A missing time reads as 0 here, so the tween jumps to its end on the next Update; the
        // real iTween defaults to one second.
        tween.time = Convert.ToSingle(args["time"]);
        tween.from = tween.Value;
        tween.to = new Vector3(Axis(args, "x", tween.from.x), Axis(args, "y", tween.from.y), Axis(args, "z", tween.from.z));
    }

    static float Axis(Hashtable args, string key, float current) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;

    Vector3 Value
    {
        get => kind == "scale" ? transform.localScale : kind == "rotate" ? transform.localEulerAngles
            : local ? transform.localPosition : transform.position;
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (kind == "rotate") transform.localEulerAngles = value;
            else if (local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float done = time <= 0 ? 1 : Math.Min(1, elapsed / time);
        Value = done > 0.9999f ? to : from + (to - from) * done;
        if (done > 0.9999f)
            Destroy(this);
    }
}
