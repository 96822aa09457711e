/*
 * Points this object's mesh at one region of a skin texture, u 0.625 to 0.875 and v 0 to 0.5. A
 * short tap on it opens the skin's detail view, using touch data kept by list_skins on the
 * skin_inapp object.
 */
using UnityEngine;

public class uv_skin_arm : MonoBehaviour {
	
	Texture2D textu;
	byte[] imagByte;
	Mesh mesh;
	Vector2[] uvs;
	
	void Start () {
		
		// MeshFilter.mesh gives this object its own mesh copy, and mesh.uv returns a copy of the
		// array, so the edited array is written back at the end.
		mesh = GetComponent< MeshFilter >().mesh; // uv leri degistirilmis modeli falan aliyo olacak
        uvs = mesh.uv;

        // right side remove
        uvs[2] = new Vector2(0.6875f, 0.375f);  
  		uvs[3] = new Vector2(0.75f, 0.375f);
  		uvs[0] = new Vector2(0.6875f, 0.0f);
  		uvs[1] = new Vector2(0.75f, 0.0f);
  		

 	 	uvs[11] = new Vector2(0.8125f, 0.375f);
  		uvs[10] = new Vector2(0.875f, 0.375f);
  		uvs[7] = new Vector2(0.8125f, 0.0f);
  		uvs[6] = new Vector2(0.875f, 0.0f);
  		

 	 	uvs[19] = new Vector2(0.75f, 0.375f);
	  	uvs[17] = new Vector2(0.8125f, 0.375f);
	  	uvs[16] = new Vector2(0.75f, 0.0f);
	  	uvs[18] = new Vector2(0.8125f, 0.0f);
		

	 	uvs[23] = new Vector2(0.625f, 0.375f);
  		uvs[21] = new Vector2(0.6875f, 0.375f);
  		uvs[20] = new Vector2(0.625f, 0.0f);
  		uvs[22] = new Vector2(0.6875f, 0.0f);
  		

  		// These two faces take the band from v 0.375 to 0.5. The four faces above it use columns
  		// 0.0625 wide, running from v 0 to 0.375.
  		uvs[4] = new Vector2(0.6875f, 0.5f);
  		uvs[5] = new Vector2(0.75f, 0.5f);
  		uvs[8] = new Vector2(0.6875f, 0.375f);
  		uvs[9] = new Vector2(0.75f, 0.375f);
  		
  		
  		uvs[15] = new Vector2(0.75f, 0.5f);
  		uvs[13] = new Vector2(0.8125f, 0.5f);
  		uvs[12] = new Vector2(0.75f, 0.375f);
  		uvs[14] = new Vector2(0.8125f, 0.375f);

  		mesh.uv = uvs;
  		        
	}
		
	 void OnMouseUp() {
	
			// kayma degerlerine gore secimler icin release timer 4parcaya noktasina..heryer sec diye
			if (Time.time - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().timerTouchStart < 0.25f) {
				 
					// A tap counts only if it is released within 0.25 s of the touch start and
					// within 60 pixels vertically of its start point, so scrolling the list
					// selects nothing.
					if (Mathf.Abs(Input.mousePosition.y - GameObject.Find ("skin_inapp").GetComponent<list_skins> ().worldStartPoint0.y) < 60f) {
						
				    // onizleme pozisyon gosterimi ve detay sayfasi icin skin,texture2D gonder
					
					GameObject.Find ("skin_inapp").GetComponent<list_skins> ().skinDetailShow (gameObject);
				}
			}			
	}
  		

}
