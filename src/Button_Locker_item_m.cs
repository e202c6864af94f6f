/*
 * A locker that removes itself once it has been bought. Its object name, locker_01 to locker_08,
 * picks which of eight persisted flags it owns, and 1 means bought. Start polls every flag from
 * PlayerPrefs once a second and destroys the locker when its flag reads 1. Unlock spends 5000 of
 * the shared Controller.money, sets and saves the flag, and destroys the locker. When money is
 * short it plays a refusal sound and sends the Shop message instead.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_Locker_item_m : MonoBehaviour {

	int locker_item_m = 1;

	/// <summary>
	/// These statics are shared by every locker and mirror the PlayerPrefs keys of the same names.
	/// They are 0 when the key was never set and 1 once bought.
	/// </summary>
	public static int locker_item_m_01;
	public static int locker_item_m_02;
	public static int locker_item_m_03;
	public static int locker_item_m_04;
	public static int locker_item_m_05;
	public static int locker_item_m_06;
	public static int locker_item_m_07;
	public static int locker_item_m_08;

	/// <summary>
	/// This is the cost of each locker. It is compared with and subtracted from the int
	/// Controller.money.
	/// </summary>
	float price = 5000;



	IEnumerator  Start (){

		// The loop never ends, so a flag saved by another locker or another screen still removes
		// this locker within about a second.
		while(true){

			locker_item_m_01				= PlayerPrefs.GetInt ("locker_item_m_01");
			locker_item_m_02				= PlayerPrefs.GetInt ("locker_item_m_02");
			locker_item_m_03				= PlayerPrefs.GetInt ("locker_item_m_03");
			locker_item_m_04				= PlayerPrefs.GetInt ("locker_item_m_04");
			locker_item_m_05				= PlayerPrefs.GetInt ("locker_item_m_05");
			locker_item_m_06				= PlayerPrefs.GetInt ("locker_item_m_06");
			locker_item_m_07				= PlayerPrefs.GetInt ("locker_item_m_07");
			locker_item_m_08				= PlayerPrefs.GetInt ("locker_item_m_08");
			
			// Only the line whose name matches this object can destroy it. An object with any
			// other name is never removed here.
			if(transform.name == "locker_01" && locker_item_m_01 == 1) Destroy(gameObject);
			if(transform.name == "locker_02" && locker_item_m_02 == 1) Destroy(gameObject);
			if(transform.name == "locker_03" && locker_item_m_03 == 1) Destroy(gameObject);
			if(transform.name == "locker_04" && locker_item_m_04 == 1) Destroy(gameObject);
			if(transform.name == "locker_05" && locker_item_m_05 == 1) Destroy(gameObject);
			if(transform.name == "locker_06" && locker_item_m_06 == 1) Destroy(gameObject);
			if(transform.name == "locker_07" && locker_item_m_07 == 1) Destroy(gameObject);
			if(transform.name == "locker_08" && locker_item_m_08 == 1) Destroy(gameObject);

		yield return new WaitForSeconds (1);

		}
		
	}
	
	void  Unlock () {
		
		// With 5000 money the purchase goes through and leaves 0. With 4999 it takes the else
		// branch.
		if(Controller.money >= price){
			// The float result is cast back to int. With 7300 money the balance becomes 2300, and
			// it is saved under money at once.
			Controller.money					= (int)(Controller.money - price);
			PlayerPrefs.SetInt("money", Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);

			if(transform.name == "locker_01") locker_item_m_01 = 1;
			if(transform.name == "locker_02") locker_item_m_02 = 1;
			if(transform.name == "locker_03") locker_item_m_03 = 1;
			if(transform.name == "locker_04") locker_item_m_04 = 1;
			if(transform.name == "locker_05") locker_item_m_05 = 1;
			if(transform.name == "locker_06") locker_item_m_06 = 1;
			if(transform.name == "locker_07") locker_item_m_07 = 1;
			if(transform.name == "locker_08") locker_item_m_08 = 1;

			// All eight keys are rewritten, not just this locker's, so the saved values match the
			// statics as they stand now.
			PlayerPrefs.SetInt("locker_item_m_01", locker_item_m_01);
			PlayerPrefs.SetInt("locker_item_m_02", locker_item_m_02);
			PlayerPrefs.SetInt("locker_item_m_03", locker_item_m_03);
			PlayerPrefs.SetInt("locker_item_m_04", locker_item_m_04);
			PlayerPrefs.SetInt("locker_item_m_05", locker_item_m_05);
			PlayerPrefs.SetInt("locker_item_m_06", locker_item_m_06);
			PlayerPrefs.SetInt("locker_item_m_07", locker_item_m_07);
			PlayerPrefs.SetInt("locker_item_m_08", locker_item_m_08);
			
			Destroy(gameObject);
		}
		else{
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			// Sends the Shop message, which Shop_Opener answers by spawning the shop prefab.
			GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
}
