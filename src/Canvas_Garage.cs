/*
 * Runs a garage menu that previews one of twelve prefabs at a time. Start spawns menu_item_b and
 * names the clone menu_item. Each item_ method plays a click, finds that object by name, destroys
 * it and spawns its own prefab under the same name, so the next swap can find it. Next spawns
 * menu_next and removes this canvas. Back, also reached through the Escape key, loads the previous
 * scene by build index.
 */
using UnityEngine;
 
[System.Serializable]
 
public class Canvas_Garage : MonoBehaviour {
 
	public GameObject menu_next;
	public GameObject menu_back;
 
	public GameObject menu_item_b;
	public GameObject menu_item_c;
	public GameObject menu_item_d;
	public GameObject menu_item_e;
	public GameObject menu_item_f;
	public GameObject menu_item_g;
	public GameObject menu_item_h;
	public GameObject menu_item_i;
	public GameObject menu_item_j;
	public GameObject menu_item_k;
	public GameObject menu_item_l;
	public GameObject menu_item_m;
 
	public void Start() {
	
		// canvas_layer is static, so other scripts see the value 1 as soon as this canvas starts.
		Canvas_Main_Menu.canvas_layer = 1;
		
		// A clone's default name ends in "(Clone)". Renaming it to menu_item is what lets the
		// item_ methods find and replace it.
		var item = Instantiate(menu_item_b);
		item.transform.name = "menu_item";
	
	}
 
	public void item_b () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		// If no object named menu_item exists, the button does nothing. The swap relies on Start,
		// or an earlier swap, having created one.
		if (GameObject.Find("menu_item")) {
			
			// Destroy takes effect at the end of the frame. The replacement is created and renamed
			// only after this lookup, so the lookup finds the old preview rather than the new one.
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_b);
			item.transform.name = "menu_item";
 
		}
		
	}
 
	/// <summary>
	/// Performs the same swap as item_b, but with menu_item_c. The twelve item_ methods differ only
	/// in the prefab they spawn.
	/// </summary>
	public void item_c () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_c);
			item.transform.name = "menu_item";
 
		}
		
	}
 
	public void item_d () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_d);
			item.transform.name = "menu_item";
 
		}
		
	}
 
	public void item_e () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_e);
			item.transform.name = "menu_item";
 
		}
		
	}
 
	public void item_f () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_f);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	public void item_g () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_g);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	public void item_h () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_h);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	public void item_i () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_i);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	public void item_j () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_j);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	public void item_k () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_k);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	public void item_l () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_l);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	public void item_m () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		if (GameObject.Find("menu_item")) {
			
			Destroy(GameObject.Find("menu_item"));
			
			var item = Instantiate(menu_item_m);
			item.transform.name = "menu_item";
 
		}
		
	}
	
	/// <summary>
	/// Next leaves menu_item alone. The current preview was created without a parent, so it stays
	/// in the scene after this canvas is destroyed.
	/// </summary>
	public void Next()
	{
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		Instantiate(menu_next);
			
		Destroy(this.gameObject);
	}
	
	public void Back()
	{
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
 
		// Subtracting 1 from the current build index loads the scene just before this one, so this
		// scene must not be at build index 0.
		Application.LoadLevel(Application.loadedLevel - 1);
		
	}
	
	public void Update()
	{
		
		// In Unity, the Android back key also reports as Escape, so the hardware key takes the
		// same path as the Back button.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			
			Back();
			
		}
		
	}
}
