/*
 * Seven components each retexture one cube of a character preview by mapping its faces onto a skin
 * texture. In Start each copies the cube's UV array, overwrites all 24 entries so every
 * four-vertex face samples a fixed rectangle of the texture, and writes the array back. The plain
 * classes give a face twice the v span of its u span, which covers a square block of pixels only
 * when the texture is twice as wide as tall. The 64X64 classes halve those v spans for a square
 * texture. On release, every class reads the press time and position that the list_skins component
 * on the object named skin_inapp holds, and only a short, nearly still touch passes this cube to
 * skinDetailShow.
 */
using UnityEngine;

/// <summary>
/// Puts the cube on the block u 0.5 to 1, v 0.5 to 1: four side faces in a row along v 0.5 to 0.75,
/// and two caps above them in v 0.75 to 1.
/// </summary>
public class uv_skin_hat : MonoBehaviour {

	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	
	Vector2[] uvs;


	void Start () {
		
		// MeshFilter.mesh returns a mesh owned by this object alone, so the edited UVs leave the
		// shared asset and any other cube using it unchanged.
		mesh = GetComponent<MeshFilter> ().mesh;
		
		// mesh.uv returns a copy, so the edits below have no effect until the array is assigned
		// back at the end. The mesh needs at least 24 vertices, as Unity's built-in cube has, or
		// the indexing throws.
		uvs = mesh.uv;
		

		// Each face gets four corners, and v grows upward, so the pair at 0.75 is the face's top
		// edge. In a 64-pixel-wide texture, u 0.625 to 0.75 is pixels 40 to 48, a face 8 pixels
		// wide.
		uvs [2] = new Vector2 (0.625f, 0.75f);
		uvs [3] = new Vector2 (0.75f, 0.75f);
		uvs [0] = new Vector2 (0.625f, 0.5f);
		uvs [1] = new Vector2 (0.75f, 0.5f);

		// Corners here run 11, 10, 7, 6 from the top left, the reverse of the head classes, so the
		// picture on this face is turned half a turn relative to theirs.
		uvs [11] = new Vector2 (0.875f, 0.75f);
		uvs [10] = new Vector2 (1f, 0.75f);
		uvs [7] = new Vector2 (0.875f, 0.5f);
		uvs [6] = new Vector2 (1f, 0.5f);

		uvs [19] = new Vector2 (0.75f, 0.75f);
		uvs [17] = new Vector2 (0.875f, 0.75f);
		uvs [16] = new Vector2 (0.75f, 0.5f);
		uvs [18] = new Vector2 (0.875f, 0.5f);
		
		uvs [23] = new Vector2 (0.5f, 0.75f);
		uvs [21] = new Vector2 (0.625f, 0.75f);
		uvs [20] = new Vector2 (0.5f, 0.5f);
		uvs [22] = new Vector2 (0.625f, 0.5f);

		// Both caps sit directly above the side strip and share its v 0.75 edge.
		uvs [4] = new Vector2 (0.625f, 1f);
		uvs [5] = new Vector2 (0.75f, 1f);
		uvs [8] = new Vector2 (0.625f, 0.75f);
		uvs [9] = new Vector2 (0.75f, 0.75f);
		
		uvs [15] = new Vector2 (0.75f, 1f);
		uvs [13] = new Vector2 (0.875f, 1f);
		uvs [12] = new Vector2 (0.75f, 0.75f);
		uvs [14] = new Vector2 (0.875f, 0.75f);

		// Assigning the array is what applies the mapping; without this line the cube keeps its
		// original UVs.
		mesh.uv = uvs;
		
	}

	void OnMouseUp ()
	{
		// A release counts as a tap only within 0.25 s of list_skins.timerTouchStart, so a long
		// press or a scroll does nothing. If no active object named skin_inapp exists, Find
		// returns null and GetComponent throws.
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {

			// The release must also lie within 60 pixels vertically of worldStartPoint0.y. With a
			// start at y 400, a release at 450 opens the details and one at 470 does not.
			// Horizontal drift is not checked.
			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {

				// Passes this cube itself, not its parent, to skinDetailShow.
				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}
	
	
}




/// <summary>
/// Same faces as uv_skin_hat for a square texture. An 8-pixel band is 0.25 of a 32-pixel height but
/// 0.125 of a 64-pixel one, so the sides take v 0.75 to 0.875 and the caps 0.875 to 1.
/// </summary>
public class uv_skin_hat_64X64 : MonoBehaviour {
	
	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	
	Vector2[] uvs;
	
	
	void Start () {
		
		mesh = GetComponent<MeshFilter> ().mesh;
		
		uvs = mesh.uv;
		
		
		uvs [2] = new Vector2 (0.625f, 0.875f);
		uvs [3] = new Vector2 (0.75f, 0.875f);
		uvs [0] = new Vector2 (0.625f, 0.75f);
		uvs [1] = new Vector2 (0.75f, 0.75f);
		
		uvs [11] = new Vector2 (0.875f, 0.875f);
		uvs [10] = new Vector2 (1f, 0.875f);
		uvs [7] = new Vector2 (0.875f, 0.75f);
		uvs [6] = new Vector2 (1f, 0.75f);
		
		uvs [19] = new Vector2 (0.75f, 0.875f);
		uvs [17] = new Vector2 (0.875f, 0.875f);
		uvs [16] = new Vector2 (0.75f, 0.75f);
		uvs [18] = new Vector2 (0.875f, 0.75f);
		
		uvs [23] = new Vector2 (0.5f, 0.875f);
		uvs [21] = new Vector2 (0.625f, 0.875f);
		uvs [20] = new Vector2 (0.5f, 0.75f);
		uvs [22] = new Vector2 (0.625f, 0.75f);
		
		uvs [4] = new Vector2 (0.625f, 1f);
		uvs [5] = new Vector2 (0.75f, 1f);
		uvs [8] = new Vector2 (0.625f, 0.875f);
		uvs [9] = new Vector2 (0.75f, 0.875f);
		
		uvs [15] = new Vector2 (0.75f, 1f);
		uvs [13] = new Vector2 (0.875f, 1f);
		uvs [12] = new Vector2 (0.75f, 0.875f);
		uvs [14] = new Vector2 (0.875f, 0.875f);
		
		mesh.uv = uvs;
		
	}
	
	void OnMouseUp ()
	{
		// Same tap test as the other classes: under 0.25 s and under 60 pixels of vertical travel,
		// with skin_inapp looked up again for each condition.
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {
			
			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {
				
				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}	
	
}





/// <summary>
/// Takes the left half of the hat's band, u 0 to 0.5 and v 0.5 to 1, so each hat face lies exactly
/// 0.5 to the right of the matching head face.
/// </summary>
public class uv_skin_head : MonoBehaviour {

	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	
	Vector2[] uvs;
	

	void Start () {
		
		mesh = GetComponent<MeshFilter> ().mesh;
		
		uvs = mesh.uv;
		

		uvs [2] = new Vector2 (0.125f, 0.75f);
		uvs [3] = new Vector2 (0.25f, 0.75f);
		uvs [0] = new Vector2 (0.125f, 0.5f);
		uvs [1] = new Vector2 (0.25f, 0.5f);

		uvs [6] = new Vector2 (0.375f, 0.75f);
		uvs [7] = new Vector2 (0.5f, 0.75f);
		uvs [10] = new Vector2 (0.375f, 0.5f);
		uvs [11] = new Vector2 (0.5f, 0.5f);

		uvs [19] = new Vector2 (0.25f, 0.75f);
		uvs [17] = new Vector2 (0.375f, 0.75f);
		uvs [16] = new Vector2 (0.25f, 0.5f);
		uvs [18] = new Vector2 (0.375f, 0.5f);
		
		// This face starts at u 0, the texture's left edge; its width of 0.125 is 8 of 64 pixels.
		uvs [23] = new Vector2 (0f, 0.75f);
		uvs [21] = new Vector2 (0.125f, 0.75f);
		uvs [20] = new Vector2 (0f, 0.5f);
		uvs [22] = new Vector2 (0.125f, 0.5f);

		uvs [4] = new Vector2 (0.125f, 1f);
		uvs [5] = new Vector2 (0.25f, 1f);
		uvs [8] = new Vector2 (0.125f, 0.75f);
		uvs [9] = new Vector2 (0.25f, 0.75f);
		
		uvs [15] = new Vector2 (0.25f, 1f);
		uvs [13] = new Vector2 (0.375f, 1f);
		uvs [12] = new Vector2 (0.25f, 0.75f);
		uvs [14] = new Vector2 (0.375f, 0.75f);

		mesh.uv = uvs;
		
	}

	/// <summary>
	/// Unity calls this only on objects with a collider, and calls it on release even if the
	/// pointer has left that collider, so the checks below are what filter out drags.
	/// </summary>
	void OnMouseUp ()
	{
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {

			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {

				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}
	
	
}


/// <summary>
/// Head faces for a square texture: the same u spans as uv_skin_head, with v moved to 0.75 to 1 so
/// each face stays 8 pixels tall in a 64-pixel height.
/// </summary>
public class uv_skin_head_64X64 : MonoBehaviour {
	
	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	
	Vector2[] uvs;
	
	
	void Start () {
		
		mesh = GetComponent<MeshFilter> ().mesh;
		
		uvs = mesh.uv;
		
		
		uvs [2] = new Vector2 (0.125f, 0.875f);
		uvs [3] = new Vector2 (0.25f, 0.875f);
		uvs [0] = new Vector2 (0.125f, 0.75f);
		uvs [1] = new Vector2 (0.25f, 0.75f);
		
		uvs [6] = new Vector2 (0.375f, 0.875f);
		uvs [7] = new Vector2 (0.5f, 0.875f);
		uvs [10] = new Vector2 (0.375f, 0.75f);
		uvs [11] = new Vector2 (0.5f, 0.75f);
		
		uvs [19] = new Vector2 (0.25f, 0.875f);
		uvs [17] = new Vector2 (0.375f, 0.875f);
		uvs [16] = new Vector2 (0.25f, 0.75f);
		uvs [18] = new Vector2 (0.375f, 0.75f);
		
		uvs [23] = new Vector2 (0f, 0.875f);
		uvs [21] = new Vector2 (0.125f, 0.875f);
		uvs [20] = new Vector2 (0f, 0.75f);
		uvs [22] = new Vector2 (0.125f, 0.75f);
		
		uvs [4] = new Vector2 (0.125f, 1f);
		uvs [5] = new Vector2 (0.25f, 1f);
		uvs [8] = new Vector2 (0.125f, 0.875f);
		uvs [9] = new Vector2 (0.25f, 0.875f);
		
		uvs [15] = new Vector2 (0.25f, 1f);
		uvs [13] = new Vector2 (0.375f, 1f);
		uvs [12] = new Vector2 (0.25f, 0.875f);
		uvs [14] = new Vector2 (0.375f, 0.875f);
		
		mesh.uv = uvs;
		
	}
	
	void OnMouseUp ()
	{
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {
			
			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {
				
				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}	
	
}





/// <summary>
/// Leg region u 0 to 0.25, v 0 to 0.5. In a 64 by 32 texture the side faces are 0.0625 by 0.375, or
/// 4 by 12 pixels, with 4 by 4 caps above them in v 0.375 to 0.5.
/// </summary>
public class uv_skin_leg : MonoBehaviour {

	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	
	Vector2[] uvs;
	

	void Start () {
		
		mesh = GetComponent<MeshFilter> ().mesh;
		
		uvs = mesh.uv;
		

		uvs [2] = new Vector2 (0.0625f, 0.375f);
		uvs [3] = new Vector2 (0.125f, 0.375f);
		uvs [0] = new Vector2 (0.0625f, 0f);
		uvs [1] = new Vector2 (0.125f, 0f);

		uvs [11] = new Vector2 (0.1875f, 0.375f);
		uvs [10] = new Vector2 (0.25f, 0.375f);
		uvs [7] = new Vector2 (0.1875f, 0f);
		uvs [6] = new Vector2 (0.25f, 0f);

		uvs [19] = new Vector2 (0.125f, 0.375f);
		uvs [17] = new Vector2 (0.1875f, 0.375f);
		uvs [16] = new Vector2 (0.125f, 0f);
		uvs [18] = new Vector2 (0.1875f, 0f);
		
		uvs [23] = new Vector2 (0f, 0.375f);
		uvs [21] = new Vector2 (0.0625f, 0.375f);
		uvs [20] = new Vector2 (0f, 0f);
		uvs [22] = new Vector2 (0.0625f, 0f);

		uvs [4] = new Vector2 (0.0625f, 0.5f);
		uvs [5] = new Vector2 (0.125f, 0.5f);
		uvs [8] = new Vector2 (0.0625f, 0.375f);
		uvs [9] = new Vector2 (0.125f, 0.375f);
		
		uvs [15] = new Vector2 (0.125f, 0.5f);
		uvs [13] = new Vector2 (0.1875f, 0.5f);
		uvs [12] = new Vector2 (0.125f, 0.375f);
		uvs [14] = new Vector2 (0.1875f, 0.375f);

		mesh.uv = uvs;
		
	}

	void OnMouseUp ()
	{
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {

			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {

				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}
	
	
}








/// <summary>
/// Leg faces on a square texture at u 0.25 to 0.5, v 0 to 0.25. Of 64 pixels, 0.1875 makes the
/// sides 12 pixels tall and 0.0625 makes them 4 wide.
/// </summary>
public class uv_skin_leg_left_64X64 : MonoBehaviour {
	
	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	
	Vector2[] uvs;
	
	
	void Start () {
		
		mesh = GetComponent<MeshFilter> ().mesh;
		
		uvs = mesh.uv;
		
		
		uvs [2] = new Vector2 (0.3125f, 0.1875f);
		uvs [3] = new Vector2 (0.375f, 0.1875f);
		uvs [0] = new Vector2 (0.3125f, 0f);
		uvs [1] = new Vector2 (0.375f, 0f);
		
		uvs [11] = new Vector2 (0.4375f, 0.1875f);
		uvs [10] = new Vector2 (0.5f, 0.1875f);
		uvs [7] = new Vector2 (0.4375f, 0f);
		uvs [6] = new Vector2 (0.5f, 0f);
		
		uvs [19] = new Vector2 (0.375f, 0.1875f);
		uvs [17] = new Vector2 (0.4375f, 0.1875f);
		uvs [16] = new Vector2 (0.375f, 0f);
		uvs [18] = new Vector2 (0.4375f, 0f);
		
		uvs [23] = new Vector2 (0.25f, 0.1875f);
		uvs [21] = new Vector2 (0.3125f, 0.1875f);
		uvs [20] = new Vector2 (0.25f, 0f);
		uvs [22] = new Vector2 (0.3125f, 0f);
		
		uvs [4] = new Vector2 (0.3125f, 0.25f);
		uvs [5] = new Vector2 (0.375f, 0.25f);
		uvs [8] = new Vector2 (0.3125f, 0.1875f);
		uvs [9] = new Vector2 (0.375f, 0.1875f);
		
		uvs [15] = new Vector2 (0.375f, 0.25f);
		uvs [13] = new Vector2 (0.4375f, 0.25f);
		uvs [12] = new Vector2 (0.375f, 0.1875f);
		uvs [14] = new Vector2 (0.4375f, 0.1875f);
		
		mesh.uv = uvs;
		
	}
	
	void OnMouseUp ()
	{
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {
			
			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {
				
				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}
	
	
}


/// <summary>
/// Same face sizes as uv_skin_leg_left_64X64, placed at u 0 to 0.25 and v 0.5 to 0.75: the block
/// uv_skin_leg uses, with its v range halved and shifted up by 0.5.
/// </summary>
public class uv_skin_leg_right_64X64 : MonoBehaviour {
	
	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	
	Vector2[] uvs;
	
	
	void Start () {
		
		mesh = GetComponent<MeshFilter> ().mesh;
		
		uvs = mesh.uv;
		
		
		uvs [2] = new Vector2 (0.0625f, 0.6875f);
		uvs [3] = new Vector2 (0.125f, 0.6875f);
		uvs [0] = new Vector2 (0.0625f, 0.5f);
		uvs [1] = new Vector2 (0.125f, 0.5f);
		
		uvs [11] = new Vector2 (0.1875f, 0.6875f);
		uvs [10] = new Vector2 (0.25f, 0.6875f);
		uvs [7] = new Vector2 (0.1875f, 0.5f);
		uvs [6] = new Vector2 (0.25f, 0.5f);
		
		uvs [19] = new Vector2 (0.125f, 0.6875f);
		uvs [17] = new Vector2 (0.1875f, 0.6875f);
		uvs [16] = new Vector2 (0.125f, 0.5f);
		uvs [18] = new Vector2 (0.1875f, 0.5f);
		
		uvs [23] = new Vector2 (0f, 0.6875f);
		uvs [21] = new Vector2 (0.0625f, 0.6875f);
		uvs [20] = new Vector2 (0f, 0.5f);
		uvs [22] = new Vector2 (0.0625f, 0.5f);
		
		uvs [4] = new Vector2 (0.0625f, 0.75f);
		uvs [5] = new Vector2 (0.125f, 0.75f);
		uvs [8] = new Vector2 (0.0625f, 0.6875f);
		uvs [9] = new Vector2 (0.125f, 0.6875f);
		
		uvs [15] = new Vector2 (0.125f, 0.75f);
		uvs [13] = new Vector2 (0.1875f, 0.75f);
		uvs [12] = new Vector2 (0.125f, 0.6875f);
		uvs [14] = new Vector2 (0.1875f, 0.6875f);
		
		mesh.uv = uvs;
		
	}
	
	void OnMouseUp ()
	{
		if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {
			
			if (Mathf.Abs (Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60) {
				
				GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
			}
		}
	}
	
	
}
