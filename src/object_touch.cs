/*
 * When a touch begins, casts a ray from the main camera through the first touch point and, if it
 * hits this object's collider, replaces this object's texture with a copy of the resource named
 * ago.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class object_touch : MonoBehaviour
{
    public object_touch()
    {
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                var ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit = default(RaycastHit);
                Debug.DrawRay(ray.origin, (ray.direction * 100), Color.yellow);
                if (Physics.Raycast(ray, out hit) && hit.transform == transform)
                    renderer.material.mainTexture = (Texture)Instantiate(Resources.Load("ago"));
            }
    }

    public virtual void Main()
    {
    }
}
