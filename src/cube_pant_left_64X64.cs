/*
 * Gives the left leg cube UVs that place all its faces in the bottom strip of a 64x64 skin
 * texture, and opens the skin detail view on a quick tap. Start remaps the 24 cube vertices once
 * on this object's mesh copy and writes the array back. OnMouseUp uses the same tap test as the
 * other pieces, reading the press time and start point from list_skins on "skin_inapp".
 */
using UnityEngine;

public class cube_pant_left_64X64 : MonoBehaviour
{
    private Texture2D textu;
    private byte[] imagByte;

    private Mesh mesh;
    private Vector2[] uvs;

    void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        uvs = mesh.uv;
        // Each unit of 0.0625 is 4 pixels on a 64-pixel texture. This face covers u 1..2 units
        // (pixels 4..8) and v 0..3 units (pixels 0..12). The four side faces sit side by side
        // across u 0..4.
        uvs[2] = new Vector2 (1 * 0.0625f, 3 * 0.0625f);
        uvs[3] = new Vector2 (2 * 0.0625f, 3 * 0.0625f);
        uvs[0] = new Vector2 (1 * 0.0625f, 0f);
        uvs[1] = new Vector2 (2 * 0.0625f, 0f);

        uvs[11] = new Vector2 (3 * 0.0625f, 3 * 0.0625f);
        uvs[10] = new Vector2 (4 * 0.0625f, 3 * 0.0625f);
        uvs[7] = new Vector2 (3 * 0.0625f, 0f);
        uvs[6] = new Vector2 (4 * 0.0625f, 0f);

        uvs[19] = new Vector2 (2 * 0.0625f, 3 * 0.0625f);
        uvs[17] = new Vector2 (3 * 0.0625f, 3 * 0.0625f);
        uvs[16] = new Vector2 (2 * 0.0625f, 0f);
        uvs[18] = new Vector2 (3 * 0.0625f, 0f);

        uvs[23] = new Vector2 (0f, 3 * 0.0625f);
        uvs[21] = new Vector2 (1 * 0.0625f, 3 * 0.0625f);
        uvs[20] = new Vector2 (0f, 0f);
        uvs[22] = new Vector2 (1 * 0.0625f, 0f);

        // The end faces are one unit tall, at v 3..4, directly above the sides.
        uvs[4] = new Vector2 (1 * 0.0625f, 4 * 0.0625f);
        uvs[5] = new Vector2 (2 * 0.0625f, 4 * 0.0625f);
        uvs[8] = new Vector2 (1 * 0.0625f, 3 * 0.0625f);
        uvs[9] = new Vector2 (2 * 0.0625f, 3 * 0.0625f);

        uvs[15] = new Vector2 (2 * 0.0625f, 4f * 0.0625f);
        uvs[13] = new Vector2 (3 * 0.0625f, 4f * 0.0625f);
        uvs[12] = new Vector2 (2 * 0.0625f, 3 * 0.0625f);
        uvs[14] = new Vector2 (3 * 0.0625f, 3 * 0.0625f);
        // The array must be assigned back for the mesh to change.
        mesh.uv = uvs;


    }
    /// <summary>
    /// Requires release within 0.25 s of the recorded press and under 60 screen units of vertical
    /// movement; longer or dragged presses are ignored as scrolling.
    /// </summary>
    void OnMouseUp()
    {
        if (Time.time - GameObject.Find("skin_inapp").GetComponent<list_skins>().timerTouchStart < 0.25f)
        {
            if (Mathf.Abs(Input.mousePosition.y - GameObject.Find("skin_inapp").GetComponent<list_skins>().worldStartPoint0.y) < 60f)
            {

                // Hands this cube to list_skins to open the detail view for it.
                GameObject.Find("skin_inapp").GetComponent<list_skins>().skinDetailShow(gameObject);
            }
        }
    }
}
