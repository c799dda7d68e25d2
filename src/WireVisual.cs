using UnityEngine;

/// <summary>
/// Draws a single straight segment between obj1 and obj2 using the LineRenderer on this GameObject.
/// </summary>
public class WireVisual : MonoBehaviour {

    public GameObject obj1;
    public GameObject obj2;

    public Color color;
    public float width;

    LineRenderer lr;

    // Use this for initialization
    private void Awake()
    {
        lr = GetComponent<LineRenderer>();
    }

    /// <summary>
    /// Only called once to initialize a link from one object to another
    /// </summary>
    public void plug()
    {
        lr.SetPosition(0, obj1.transform.position);
        lr.SetPosition(1, obj2.transform.position);
    }

    public void draw(bool d)
    {
        // Hiding only disables the renderer; the old positions stay until the next draw(true).
        if (!d)
        {
            lr.enabled = false;
        }

        else
        {
            // Endpoints are re-read on every draw so the wire follows objects that moved since
            // plug().
            lr.SetPosition(0, obj1.transform.position);
            lr.SetPosition(1, obj2.transform.position);

            lr.SetColors(color, color);
            lr.SetWidth(width, width);

            lr.enabled = true;
        }

    }
}
