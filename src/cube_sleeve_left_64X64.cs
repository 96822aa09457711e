/*
 * Remaps the UVs of a 24-vertex cube mesh at start-up onto rectangles in the lower-right of its
 * texture (u 0.75 to 1.0, v 0 to 0.25). On mouse release it asks the list_skins component on
 * skin_inapp to show details for this object if the release counts as a tap.
 */
using UnityEngine;

public class cube_sleeve_left_64X64 : MonoBehaviour
{
	private Texture2D textu;
	private byte[] imagByte;

	Mesh mesh;
	Vector2[] uvs;

	void Start ()
	{
		// Reading mesh gives this object its own mesh instance, so the UV edits do not reach other
		// objects sharing the source mesh.
		mesh = GetComponent<MeshFilter> ().mesh;
		uvs = mesh.uv;


		///top1
		uvs [2] = new Vector2 (0.8125f, 0.1875f);
		uvs [3] = new Vector2 (0.875f, 0.1875f);
		uvs [0] = new Vector2 (0.8125f, 0.0f);
		uvs [1] = new Vector2 (0.875f, 0.0f);

		///bottom7
		uvs [11] = new Vector2 (0.9375f, 0.1875f);
		uvs [10] = new Vector2 (1.0f, 0.1875f);
		uvs [7] = new Vector2 (0.9375f, 0.0f);
		uvs [6] = new Vector2 (1.0f, 0.0f);

		///right 2
		uvs [19] = new Vector2 (0.875f, 0.1875f);
		uvs [17] = new Vector2 (0.9375f, 0.1875f);
		uvs [16] = new Vector2 (0.875f, 0.0f);
		uvs [18] = new Vector2 (0.9375f, 0.0f);

		///left3
		uvs [23] = new Vector2 (0.75f, 0.1875f);
		uvs [21] = new Vector2 (0.8125f, 0.1875f);
		uvs [20] = new Vector2 (0.75f, 0.0f);
		uvs [22] = new Vector2 (0.8125f, 0.0f);


		///Front 0
		uvs [4] = new Vector2 (0.8125f, 0.25f);
		uvs [5] = new Vector2 (0.875f, 0.25f);
		uvs [8] = new Vector2 (0.8125f, 0.1875f);
		uvs [9] = new Vector2 (0.875f, 0.1875f);

		///back 5
		uvs [15] = new Vector2 (0.875f, 0.25f);
		uvs [13] = new Vector2 (0.9375f, 0.25f);
		uvs [12] = new Vector2 (0.875f, 0.1875f);
		uvs [14] = new Vector2 (0.9375f, 0.1875f);
		// uv hands back a copy, so the edits only take effect once the array is assigned back.
		mesh.uv = uvs;
	}
	void  OnMouseUp ()
	{
		// A tap means release within 0.25 s of timerTouchStart and under 60 pixels of vertical
		// movement from worldStartPoint0.
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {
			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {
				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}
}
