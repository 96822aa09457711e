/*
 * Pans this object so the scene seems to follow a one-finger touch drag or a held left mouse
 * button. On press it stores the screen point and the object's position. On each move it converts
 * the start point and the current point to world space through the main camera. It then moves the
 * object from its stored start position by the negated difference, so each step is measured from
 * the press and never accumulated frame to frame.
 */
using UnityEngine;

public class camera_drag : MonoBehaviour
{
    float z;

    /// <summary>
    /// Screen point where the drag began; its z is replaced before conversion.
    /// </summary>
    private Vector3 hit_position = Vector3.zero;
    private Vector3 current_position = Vector3.zero;
    /// <summary>
    /// Object position captured at press time; every drag step offsets from this, not from the
    /// current position.
    /// </summary>
    private Vector3 camera_position = Vector3.zero;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount == 1)
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                // touch.position is a Vector2, so z becomes 0 here until LeftMouseDrag sets it.
                hit_position = touch.position;
                camera_position = transform.position;
            }
            if (touch.phase == TouchPhase.Moved)
            {
                current_position = Input.mousePosition;
                LeftMouseDrag();
            }

        }

        if (Input.GetMouseButtonDown(0))
        {
            hit_position = Input.mousePosition;
            camera_position = transform.position;
        }
        if (Input.GetMouseButton(0))
        {
            current_position = Input.mousePosition;
            LeftMouseDrag();
        }
    }

    void LeftMouseDrag()
    {
        // From the Unity3D docs: "The z position is in world units from the camera."  In my case I'm using the y axis as height
        // with my camera facing back down the y axis.  You can ignore this when the camera is orthograhic.
        current_position.z = hit_position.z = camera_position.y;

        // Get direction of movement. (Note: Don't normalize, the magnitude of change is going to be Vector3.Distance(current_position-hit_position)
        // anyways.  
        Vector3 direction = Camera.main.ScreenToWorldPoint(current_position) - Camera.main.ScreenToWorldPoint(hit_position);

        // Invert direction to that terrain appears to move with the mouse.
        direction *= -1;

        // Example: if the start maps to world (0,0,0) and the current point to (2,0,1), direction
        // becomes (-2,0,-1) and the object lands at its start position plus (-2,0,-1).
        Vector3 position = camera_position + direction;

        transform.position = position;
    }


}
