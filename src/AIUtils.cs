/*
 * Helpers that measure and move on the x/y plane and leave z out of every distance.
 */
using UnityEngine;

public static class AIUtils
{
    // ===============================
    // DISTANCE (FLAT, NO GARBAGE)
    // ===============================
    public static float Distance2D(Vector3 a, Vector3 b)
    {
        Vector2 pos1 = new Vector2(a.x, a.y);
        Vector2 pos2 = new Vector2(b.x, b.y);
        return Vector2.Distance(pos1, pos2);
    }

    // Faster for comparisons (avoids the square root)
    public static float Distance2DSqr(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x;
        float dy = a.y - b.y;
        return dx * dx + dy * dy;
    }

    public static void MoveTowards2D(ref Vector3 current, Vector3 target, float speed, float dt)
    {
        Vector2 curFlat = new Vector2(current.x, current.y);
        Vector2 tgtFlat = new Vector2(target.x, target.y);
        Vector2 diff = tgtFlat - curFlat;

        float dist = diff.magnitude;
        // Within 0.01 units the point snaps exactly onto the target.
        if (dist < 0.01f)
        {
            current.x = target.x;
            current.y = target.y;
            current.z = target.z;
            return;
        }

        diff.Normalize();
        Vector2 step = diff * speed * dt;

        // The step is clamped so it never passes the target: speed 2 and dt 0.5 give a 1-unit
        // step, cut to 0.4 if only 0.4 units remain.
        if (step.magnitude > dist)
        {
            step = diff * dist;
        }

        current.x += step.x;
        current.y += step.y;
        // z is copied from the target on every step rather than moved toward it.
        current.z = target.z;
    }
}
