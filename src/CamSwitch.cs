/*
 * Chooses which of two cameras renders: each frame it enables myCam when the screen is taller than
 * wide and wideCam when wider than tall, and two on-screen buttons also switch them by hand,
 * though Update overrides that choice next frame unless width equals height.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class CamSwitch : MonoBehaviour
{
    public Camera myCam;

    public Camera wideCam;

    public CamSwitch()
    {
    }

    public virtual void Update()
    {
        if (Screen.width < Screen.height)
        {
            myCam.enabled = true;
            wideCam.enabled = false;
        }
        // When width equals height neither branch runs, so the cameras keep their current enabled
        // state.
        if (Screen.width > Screen.height)
        {
            myCam.enabled = false;
            wideCam.enabled = true;
        }
    }

    public virtual void OnGUI()
    {
        GUILayout.BeginHorizontal();
        // A 300-pixel gap pushes both buttons right along the top row.
        GUILayout.Space((float)300);
        if (GUILayout.Button("myCam"))
        {
            myCam.enabled = true;
            wideCam.enabled = false;
        }
        GUILayout.Space((float)10);
        if (GUILayout.Button("wideCam"))
        {
            myCam.enabled = false;
            wideCam.enabled = true;
        }
        GUILayout.EndHorizontal();
    }

    public virtual void Main()
    {
    }
}
