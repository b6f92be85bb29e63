/*
 * Turns this object every frame to face target, using target's up vector as its up direction; with
 * smoothRotation set it eases toward that facing, otherwise it snaps straight to it.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class CamRotation : MonoBehaviour
{
    public Transform target;

    public float distance;

    public float height;

    public float damping;

    public bool smoothRotation;

    public float rotationDamping;

    public CamRotation()
    {
        distance = 3f;
        height = 3f;
        damping = 5f;
        smoothRotation = true;
        rotationDamping = 10f;
    }

    public virtual void Update()
    {
        if (smoothRotation)
        {
            var wantedRotation = Quaternion.LookRotation((target.position - transform.position), target.up);
            // The Slerp fraction is rotationDamping times frame time, e.g. 10 × 0.016 ≈ 0.16 of
            // the remaining angle per frame at 60 fps; Slerp clamps fractions above 1, so very
            // long frames make the turn snap.
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, rotationDamping * Time.deltaTime);
        }
        else
            transform.LookAt(target, target.up);
    }

    public virtual void Main()
    {
    }
}
