// Stand-in for the LeanTween tweening plug-in: moves run linearly in scaled time, land exactly on
// their target (a Transform target is followed) and then call their completion.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LTDescr
{
    internal GameObject target;
    internal Vector3 from, to;
    internal Transform follow;
    internal bool onlyX;
    internal float time, elapsed;
    internal Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LTDescr Add(LTDescr d)
    {
        d.from = d.target.transform.position;
        tweens.Add(d);
        return d;
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time) => Add(new LTDescr { target = gameObject, to = to, time = time });
    public static LTDescr move(GameObject gameObject, Transform to, float time) => Add(new LTDescr { target = gameObject, follow = to, time = time });
    public static LTDescr moveX(GameObject gameObject, float to, float time) => Add(new LTDescr { target = gameObject, to = new Vector3(to, 0f), onlyX = true, time = time });
    public static void cancelAll() => tweens.Clear();

    internal static void Step(float dt)
    {
        foreach (var d in tweens.ToList())
        {
            d.elapsed += dt;
            var end = d.follow is null ? d.to : d.follow.position;
            var p = d.elapsed >= d.time ? end : d.from + (end - d.from) * (d.elapsed / d.time);
            var now = d.target.transform.position;
            d.target.transform.position = d.onlyX ? new Vector3(p.x, now.y, now.z) : p;
            if (d.elapsed < d.time) continue;
            tweens.Remove(d);
            d.onComplete?.Invoke();
        }
    }
}
