/*
 * After a three-second delay, counts runs in the PlayerPrefs key special_offer and spawns the
 * offer prefab when the count reaches 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Canvas_SpecialOffer_Check : MonoBehaviour
{
	public int special_offer;
	public GameObject special_offer_obj;
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3f);
		special_offer = PlayerPrefs.GetInt("special_offer");
		special_offer = special_offer + 1;
		PlayerPrefs.SetInt("special_offer", special_offer);
		if (special_offer == 1)
		{
			Instantiate(special_offer_obj);
		}
		// Wraps 4 to 0, so runs count 1, 2, 3, 0, then 1 again, and the offer shows every fourth
		// run.
		if (special_offer > 3)
		{
			special_offer = 0;
		}
		PlayerPrefs.SetInt("special_offer", special_offer);
	}
}
