// Stand-in for the iTween tweening plug-in, written from its callers in src/: Hash, ValueTo and
// ScaleTo with the keys they pass (any case). Each call adds an iTween to the object; it waits out
// the delay, eases over the time, then sends oncomplete and destroys itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutElastic }

    Hashtable args;
    bool scale;
    float delay, elapsed;
    Vector3 from, to;

    public static Hashtable Hash(params object[] pairs)
    {
        var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < pairs.Length; i += 2) h[pairs[i]] = pairs[i + 1];
        return h;
    }

    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, args, false);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject target, Hashtable args, bool scale)
    {
        var t = target.AddComponent<iTween>();
        t.args = args;
        t.scale = scale;
        t.delay = Number("delay", 0f);
        t.elapsed = -1f;

        float Number(string key, float fallback) => args[key] == null ? fallback : Convert.ToSingle(args[key]);
    }

    void Update()
    {
        if ((delay -= Time.deltaTime) > 1e-4f) return;
        if (elapsed < 0f)
        {
            elapsed = 0f;
            from = scale ? transform.localScale : new Vector3(Convert.ToSingle(args["from"]), 0f, 0f);
            to = scale ? (Vector3)args["scale"] : new Vector3(Convert.ToSingle(args["to"]), 0f, 0f);
        }
        elapsed += Time.deltaTime;
        float time = args["time"] == null ? 1f : Convert.ToSingle(args["time"]);
        float t = Math.Min(1f, elapsed / time);
        var value = from + (to - from) * Ease(t);
        if (scale) transform.localScale = value;
        else if (args["onupdate"] != null) Target("onupdatetarget").SendMessage((string)args["onupdate"], value.x);
        if (t < 1f) return;
        if (args["oncomplete"] != null) Target("oncompletetarget").SendMessage((string)args["oncomplete"]);
        Destroy(this);
    }

    GameObject Target(string key) => args[key] as GameObject ?? gameObject;

    float Ease(float t)
    {
        if (args["easetype"] is EaseType e && e == EaseType.easeOutElastic && t < 1f)
            return 1f + (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3));
        return t;
    }
}
