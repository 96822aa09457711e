/*
 * Remaps the UVs of this object's cube mesh so each face samples its part of a 64x64 skin texture,
 * showing the jacket piece. It also treats a short, mostly still press on the cube as a tap that
 * opens the skin detail view. The UVs are set once in Start on the per-object mesh copy that
 * MeshFilter.mesh returns. Tap detection reads the press time and start point from the list_skins
 * component on the object named "skin_inapp", which must exist when the press is released.
 */
using UnityEngine;

public class cube_jacket_64X64 : MonoBehaviour
{
    private Texture2D textu;
    private byte[] imagByte;

    private Mesh mesh;
    private Vector2[] uvs;

    void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        uvs = mesh.uv;
        // Coordinates step in units of 0.0625 (1/16), so on a 64-pixel texture one unit is 4
        // pixels. This face spans u 5..7 units (pixels 20..28) and v 4..7 units (pixels 16..28
        // from the bottom). Each group of four indices below is one face of the 24-vertex cube.
        uvs[2] = new Vector2 (5 * 0.0625f, 7 * 0.0625f);
        uvs[3] = new Vector2 (7 * 0.0625f, 7 * 0.0625f);
        uvs[0] = new Vector2 (5 * 0.0625f, 4 * 0.0625f);
        uvs[1] = new Vector2 (7 * 0.0625f, 4 * 0.0625f);

        uvs[11] = new Vector2 (8 * 0.0625f, 7 * 0.0625f);
        uvs[10] = new Vector2 (10 * 0.0625f, 7 * 0.0625f);
        uvs[7] = new Vector2 (8 * 0.0625f, 4 * 0.0625f);
        uvs[6] = new Vector2 (10 * 0.0625f, 4 * 0.0625f);

        uvs[19] = new Vector2 (7 * 0.0625f, 7 * 0.0625f);
        uvs[17] = new Vector2 (8 * 0.0625f, 7 * 0.0625f);
        uvs[16] = new Vector2 (7 * 0.0625f, 4 * 0.0625f);
        uvs[18] = new Vector2 (8 * 0.0625f, 4 * 0.0625f);

        uvs[23] = new Vector2 (4 * 0.0625f, 7 * 0.0625f);
        uvs[21] = new Vector2 (5 * 0.0625f, 7 * 0.0625f);
        uvs[20] = new Vector2 (4 * 0.0625f, 4 * 0.0625f);
        uvs[22] = new Vector2 (5 * 0.0625f, 4 * 0.0625f);

        // These last two faces take the thin strips one unit tall, at v 7..8, just above the side
        // faces.
        uvs[4] = new Vector2 (5 * 0.0625f, 8 * 0.0625f);
        uvs[5] = new Vector2 (7 * 0.0625f, 8 * 0.0625f);
        uvs[8] = new Vector2 (5 * 0.0625f, 7 * 0.0625f);
        uvs[9] = new Vector2 (7 * 0.0625f, 7 * 0.0625f);

        uvs[15] = new Vector2 (7 * 0.0625f, 8 * 0.0625f);
        uvs[13] = new Vector2 (9 * 0.0625f, 8 * 0.0625f);
        uvs[12] = new Vector2 (7 * 0.0625f, 7 * 0.0625f);
        uvs[14] = new Vector2 (9 * 0.0625f, 7 * 0.0625f);
        // The edited array must be assigned back, because mesh.uv hands out a copy.
        mesh.uv = uvs;


    }
    /// <summary>
    /// A release counts as a tap only within 0.25 s of timerTouchStart and with less than 60 screen
    /// units of vertical travel from worldStartPoint0.y, so a scroll drag does not open the
    /// details.
    /// </summary>
    void OnMouseUp()
    {
        if (Time.time - GameObject.Find("skin_inapp").GetComponent<list_skins>().timerTouchStart < 0.25f)
        {
            if (Mathf.Abs(Input.mousePosition.y - GameObject.Find("skin_inapp").GetComponent<list_skins>().worldStartPoint0.y) < 60f)
            {

                // The cube itself is passed, so skinDetailShow receives the piece that was tapped.
                GameObject.Find("skin_inapp").GetComponent<list_skins>().skinDetailShow(gameObject);
            }
        }
    }
}
