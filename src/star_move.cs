/*
 * Each frame moves the object by translation along its local y and z, so the default −1 shifts it
 * one unit down and back per frame whatever the frame rate, and resets its scale to 1.5 on every
 * axis.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class star_move : MonoBehaviour
{
    public float translation;

    public star_move() => translation = -1f;

    public virtual void Update()
    {
        transform.Translate(0, translation, translation);
        var localScale = transform.localScale;
        localScale.x = 1.5f;
        localScale.y = 1.5f;
        localScale.z = 1.5f;
        transform.localScale = localScale;
    }

    public virtual void Main()
    {
    }
}
