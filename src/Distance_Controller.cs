/*
 * Adds half the player's speed per second to the shared distance while play is allowed, and shows
 * it rounded. Start does not reset the static total.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Distance_Controller : MonoBehaviour {
		
		public static float distance;
		public GameObject player;
		
		public bool shade;
		
		public virtual void  Start (){
			player = GameObject.Find("Player");
		}
		
		
		public virtual void  Update (){
			
			if (Controller.can_play == true)
			 distance = distance + (Player.speed*Time.deltaTime)/2;
			GetComponent<Text>().text = distance.ToString("f0");
		}
		
	}
