/*
 * Tracks the purchase state of eight lockers, each on a GameObject named locker_01 to locker_08.
 * On Start every flag is reloaded from PlayerPrefs, and a locker whose flag is 1 removes itself,
 * so a bought slot does not appear again. Unlock takes the fixed price from Controller.money,
 * saves the new balance, sets this locker's flag, writes all eight flags back and removes the
 * locker. When money is short it plays a refusal sound and messages the Shop object instead.
 */
using UnityEngine;
using UnityEngine.UI;
 
[System.Serializable]
 
public class Button_Locker_item_b : MonoBehaviour {
	
	/// <summary>
	/// These flags are static, so every locker instance shares them. A value of 1 means bought; 0,
	/// which GetInt returns for a missing key, leaves the locker in place.
	/// </summary>
	public static int locker_item_b_01;
	public static int locker_item_b_02;
	public static int locker_item_b_03;
	public static int locker_item_b_04;
	public static int locker_item_b_05;
	public static int locker_item_b_06;
	public static int locker_item_b_07;
	public static int locker_item_b_08;
	
	/// <summary>
	/// Every locker costs the same. The comparison with the integer balance happens in float, so a
	/// balance of exactly 5000 is enough.
	/// </summary>
	private float price = 5000;

	void Start () {
		
		// The flags are reloaded before the name checks below, so those checks use the stored
		// state and not whatever earlier instances left in the statics.
		locker_item_b_01 = PlayerPrefs.GetInt("locker_item_b_01");
		locker_item_b_02 = PlayerPrefs.GetInt("locker_item_b_02");
		locker_item_b_03 = PlayerPrefs.GetInt("locker_item_b_03");
		locker_item_b_04 = PlayerPrefs.GetInt("locker_item_b_04");
		locker_item_b_05 = PlayerPrefs.GetInt("locker_item_b_05");
		locker_item_b_06 = PlayerPrefs.GetInt("locker_item_b_06");
		locker_item_b_07 = PlayerPrefs.GetInt("locker_item_b_07");
		locker_item_b_08 = PlayerPrefs.GetInt("locker_item_b_08");
		
		// A check can only succeed when this object's name matches. A name outside locker_01 to
		// locker_08 matches none of the eight checks.
		if (this.transform.name == "locker_01" && locker_item_b_01 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
		if (this.transform.name == "locker_02" && locker_item_b_02 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
		if (this.transform.name == "locker_03" && locker_item_b_03 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
		if (this.transform.name == "locker_04" && locker_item_b_04 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
		if (this.transform.name == "locker_05" && locker_item_b_05 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
		if (this.transform.name == "locker_06" && locker_item_b_06 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
		if (this.transform.name == "locker_07" && locker_item_b_07 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
		if (this.transform.name == "locker_08" && locker_item_b_08 == 1) {
		
			Destroy(this.gameObject);
		
		}
		
	}
	
	public void Unlock () {
		
		if (Controller.money >= price) {
		
			// The cast back to int is needed because price is a float. For example, 7200 - 5000
			// gives 2200.
			Controller.money = (int)(Controller.money - price);
		
			// The balance is saved right away so the deduction persists across restarts.
			PlayerPrefs.SetInt("money", Controller.money);
		
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			
			// The object's name selects which flag to set. The branches are independent ifs, and
			// only the one matching this name changes anything.
			if (this.transform.name == "locker_01") {
			
				locker_item_b_01 = 1;
		
			} 
			
			if (this.transform.name == "locker_02") {
			
				locker_item_b_02 = 1;
		
			}
			
			if (this.transform.name == "locker_03") {
			
				locker_item_b_03 = 1;
		
			}

			if (this.transform.name == "locker_04") {
			
				locker_item_b_04 = 1;
		
			}
			
			if (this.transform.name == "locker_05") {
			
				locker_item_b_05 = 1;
		
			}
			
			if (this.transform.name == "locker_06") {
			
				locker_item_b_06 = 1;
		
			}
			
			if (this.transform.name == "locker_07") {
			
				locker_item_b_07 = 1;
		
			}
			
			if (this.transform.name == "locker_08") {
			
				locker_item_b_08 = 1;
		
			}
		
			// All eight flags are written, not only the changed one. The others hold the values
			// loaded in Start or set by other lockers since then.
			PlayerPrefs.SetInt("locker_item_b_01", locker_item_b_01);
			PlayerPrefs.SetInt("locker_item_b_02", locker_item_b_02);
			PlayerPrefs.SetInt("locker_item_b_03", locker_item_b_03);
			PlayerPrefs.SetInt("locker_item_b_04", locker_item_b_04);
			PlayerPrefs.SetInt("locker_item_b_05", locker_item_b_05);
			PlayerPrefs.SetInt("locker_item_b_06", locker_item_b_06);
			PlayerPrefs.SetInt("locker_item_b_07", locker_item_b_07);
			PlayerPrefs.SetInt("locker_item_b_08", locker_item_b_08);
		
			// Removing the locker here matches the Start check, which removes it again on later
			// loads because its flag is now 1.
			Destroy(this.gameObject);
		
		} else {
		
			// DontRequireReceiver only covers a target with no matching method. Find must still
			// locate objects named Audio_Controller and Shop, since its result is used directly.
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
			
		}
		
	}
}
