/*
 * Keeps and shows the best score. Start loads the saved record, waits briefly, raises it to
 * ScoreTable_Total.total if that is higher and saves it. Update shows the value every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreTable_Record : MonoBehaviour {

	public static int		record;
	
	IEnumerator Start () {
		
		record					= PlayerPrefs.GetInt ("record");

		// The short wait lets ScoreTable_Total.Start compute total first. Reading it earlier could
		// give the total from the previous run.
		yield return new WaitForSeconds (0.1f);

		if(record < ScoreTable_Total.total)
		{
			record 				= ScoreTable_Total.total;
			PlayerPrefs.SetInt("record", record);
		}
		
	}
	
	void  Update () {
		
		GetComponent<UnityEngine.UI.Text>().text = record.ToString("f0");
	}
}
