using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class star_move : MonoBehaviour
{
    public float translation;

    public star_move() => translation = -1f;

    public virtual void Update()
    {
        // Moves one unit per frame down local y and z, so speed depends on frame rate.
        transform.Translate(0, translation, translation);
        var localScale = transform.localScale;
        float x;
        // Every frame, each axis of the scale is forced to 1.5, overriding the prefab's scale.
        x = (localScale.x = 1.5f);
        Vector3 value;
        transform.localScale = (value = localScale);
        var localScale_ = transform.localScale;
        float y;
        y = (localScale_.y = 1.5f);
        Vector3 value_;
        transform.localScale = (value_ = localScale_);
        var localScale_0 = transform.localScale;
        float z;
        z = (localScale_0.z = 1.5f);
        Vector3 value_0;
        transform.localScale = (value_0 = localScale_0);
    }

    public virtual void Main()
    {
    }
}
