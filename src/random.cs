/*
 * About one frame in a hundred, spawns a copy of obj at height 3 at a random x and z in a 9 by 9
 * square.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class random : MonoBehaviour
{
    public GameObject obj;
    public random()
    {
    }

    public virtual void Update()
    {
        float x;
        x = default(float);
        float y;
        y = default(float);
        if ( !(Random.value <= 0.99f))
        {
            // Random.value lies in 0..1, so scaling by 9 and subtracting 4.5 gives −4.5..4.5.
            x = ((Random.value * 9) - 4.5f);
            y = ((Random.value * 9) - 4.5f);
            Instantiate((Object)obj, new Vector3(x, 3 , y), Quaternion.identity);
        }
    }

    public virtual void Main()
    {
    }
}
