using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Distance_To_CheckPoint : MonoBehaviour {

		/// <summary>
		/// The checkpoint to reach; CheckPoint_Final sets itself here.
		/// </summary>
		public static Transform checkpoint;
		public GameObject player;

		public virtual void  Start (){
			player = GameObject.Find("Player");
		}

		public virtual void  Update (){
			if (checkpoint)
				GetComponent<Text>().text = Vector3.Distance(player.transform.position, checkpoint.position).ToString("f0");
		}
	}
