/*
 * Once switched on by SetValueStar, occasionally spawns a copy of star2 at a random spot and tilt,
 * and destroys it 1.2 seconds later.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class star_clone : MonoBehaviour
{
    public GameObject star2;

    public int start;

    public string myCheckBoxStar;

    public star_clone()
    {
    }

    /// <summary>
    /// Spawning is on only when the argument equals the string "true"; any other value turns it
    /// off.
    /// </summary>
    public virtual void SetValueStar(object myCheckBoxStar)
    {
        if (RuntimeServices.EqualityOperator(myCheckBoxStar, "true"))
            start = 1;
        else
            start = 0;
    }

    public virtual void Update()
    {
        float x;
        x = default(float);
        float y;
        y = default(float);
        if (start > 0)
        {
            var size = Random.Range(0, 10);
            // Both tests must pass: size 7–9 is 3 of the 10 values 0..9, and Random.value above
            // 0.99 is about 1 in 100, so roughly 0.3% of frames spawn.
            if (size > 6 && !(Random.value <= 0.99f))
            {
                // x spans −50..100, y 50..250, z 40..69, and the x rotation 240..329 degrees.
                x = ((Random.value * 150) - 50);
                y = ((Random.value * 200) + 50);
                var tilt = Random.Range(0, 90);
                var depth = Random.Range(0, 30);
                GameObject star = (GameObject)Instantiate(star2, new Vector3(x, y, 40 + depth), Quaternion.Euler(240 + tilt, 90, -20));
                Destroy(star, 1.2f);
            }
        }
    }

    public virtual void Main()
    {
    }
}
