/*
 * Extension methods that forward to shared helpers. The number calls go through the object's
 * tk2dTextMeshNumberTween component, and the text and sprite-size calls go through Utils.
 */
using UnityEngine;


public static class tk2dEx {
    public static void Settk2dNumberTweenInitInt(this tk2dTextMesh textMesh, int v)
    {
        // Shows v at once, without tweening.
        tk2dTextMeshNumberTween.TweenIt(textMesh.gameObject).InitInt(v);
    }

    public static void Settk2dNumberTweenInt(this tk2dTextMesh textMesh, int from, int to, float duration, float delay = 0f, System.Action callback = null)
    {
        // Counts from 'from' to 'to', ignoring time scale, and stops any earlier count on the same
        // object.
        tk2dTextMeshNumberTween.TweenIt(textMesh.gameObject).BeginTweenInt(from, to, duration, delay, callback);
    }

    public static void Settk2dTextMesh(this tk2dTextMesh textMesh, string v)
    {
        Utils.Settk2dTextMesh(textMesh, v);
    }

    public static Vector3 Gettk2dSpriteSize(this GameObject go)
    {
        return Utils.Gettk2dSpriteSize(go);
    }
}
