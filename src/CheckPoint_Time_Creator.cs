/*
 * At scene start, places a checkpoint prefab at this spot, but only if the timer is below 30.
 */
using UnityEngine;

    [System.Serializable]
	public class CheckPoint_Time_Creator : MonoBehaviour {

		public GameObject checkpoint_time_set;
		
		public virtual void  Start (){
			if(Timer_Controller.time < 30){
				GameObject ins = Instantiate(checkpoint_time_set);
				ins.transform.position = transform.position;
			}
		}
	}
