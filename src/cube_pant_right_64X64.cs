/*
 * Maps the right leg cube onto the 64x64 skin texture and opens the skin detail view on a quick
 * tap. It uses the same u ranges as the left leg piece, shifted up four units, so it reads the
 * strip above the left leg's area. Start rewrites the UVs once on this object's mesh copy.
 * OnMouseUp applies the tap test against the press data that list_skins on "skin_inapp" holds.
 */
using UnityEngine;

public class cube_pant_right_64X64 : MonoBehaviour
{
    private Texture2D textu;
    private byte[] imagByte;

    private Mesh mesh;
    private Vector2[] uvs;

    void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        uvs = mesh.uv;
        //ban goc
        uvs[2] = new Vector2 (1 * 0.0625f, 7 * 0.0625f);
        uvs[3] = new Vector2 (2 * 0.0625f, 7 * 0.0625f);
        uvs[0] = new Vector2 (1 * 0.0625f, 4 * 0.0625f);
        uvs[1] = new Vector2 (2 * 0.0625f, 4 * 0.0625f);
        //ban trong
        uvs[11] = new Vector2 (3 * 0.0625f, 7 * 0.0625f);
        uvs[10] = new Vector2 (4 * 0.0625f, 7 * 0.0625f);
        uvs[7] = new Vector2 (3 * 0.0625f, 4 * 0.0625f);
        uvs[6] = new Vector2 (4 * 0.0625f, 4 * 0.0625f);
        //ban nguoc
        uvs[19] = new Vector2 (2 * 0.0625f, 7 * 0.0625f);
        uvs[17] = new Vector2 (3 * 0.0625f, 7 * 0.0625f);
        uvs[16] = new Vector2 (2 * 0.0625f, 4 * 0.0625f);
        uvs[18] = new Vector2 (3 * 0.0625f, 4 * 0.0625f);
        //ban ngoai
        uvs[23] = new Vector2 (0f, 7 * 0.0625f);
        uvs[21] = new Vector2 (1 * 0.0625f, 7 * 0.0625f);
        uvs[20] = new Vector2 (0f, 4 * 0.0625f);
        uvs[22] = new Vector2 (1 * 0.0625f, 4 * 0.0625f);

        // The end faces take the one-unit strip at v 7..8, above the side faces.
        uvs[4] = new Vector2 (1 * 0.0625f, 8 * 0.0625f);
        uvs[5] = new Vector2 (2 * 0.0625f, 8 * 0.0625f);
        uvs[8] = new Vector2 (1 * 0.0625f, 7 * 0.0625f);
        uvs[9] = new Vector2 (2 * 0.0625f, 7 * 0.0625f);

        uvs[15] = new Vector2 (2 * 0.0625f, 8f * 0.0625f);
        uvs[13] = new Vector2 (3 * 0.0625f, 8f * 0.0625f);
        uvs[12] = new Vector2 (2 * 0.0625f, 7 * 0.0625f);
        uvs[14] = new Vector2 (3 * 0.0625f, 7 * 0.0625f);
        // Assigning back is needed because mesh.uv returns a copy, not the live array.
        mesh.uv = uvs;


    }
    /// <summary>
    /// A tap needs release within 0.25 s of timerTouchStart and less than 60 screen units of
    /// vertical travel from worldStartPoint0.y, so a press that scrolls the list does not open the
    /// details.
    /// </summary>
    void OnMouseUp()
    {
        if (Time.time - GameObject.Find("skin_inapp").GetComponent<list_skins>().timerTouchStart < 0.25f)
        {
            if (Mathf.Abs(Input.mousePosition.y - GameObject.Find("skin_inapp").GetComponent<list_skins>().worldStartPoint0.y) < 60f)
            {

                // Passes this cube so the detail view is shown for the tapped piece.
                GameObject.Find("skin_inapp").GetComponent<list_skins>().skinDetailShow(gameObject);
            }
        }
    }
}
