// Stand-in for DOTween (DG.Tweening): DOPath, which moves a transform from where it stands along the
// path's straight legs at an even speed, reaching the last point after duration seconds of scaled time.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum PathType { Linear }

    public enum PathMode { Full3D }

    public static class ShortcutExtensions
    {
        public static void DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution, Color? gizmoColor)
        {
            Vector3[] points = new Vector3[path.Length + 1];
            points[0] = target.position;
            path.CopyTo(points, 1);
            float length = 0f, elapsed = 0f;
            for (int i = 1; i < points.Length; i++) length += (points[i] - points[i - 1]).magnitude;

            Action tick = null;
            tick = () =>
            {
                if (target == null) { Engine.Tick -= tick; return; }
                elapsed += Time.deltaTime;
                float left = Math.Min(elapsed / duration, 1f) * length;
                int leg = 1;
                for (; leg < points.Length - 1 && left > (points[leg] - points[leg - 1]).magnitude; leg++)
                    left -= (points[leg] - points[leg - 1]).magnitude;
                target.position = Vector3.MoveTowards(points[leg - 1], points[leg], left);
                if (elapsed >= duration) Engine.Tick -= tick;
            };
            Engine.Tick += tick;
        }
    }
}
