using UnityEngine;

    [System.Serializable]
	public class CheckPoint_Time_Trigger : MonoBehaviour {

		public GameObject effect;

		public virtual void  Start (){
			// Renamed on Start, so the object can be found under this name.
			transform.name = "CheckPoint_Time";
		}
	
		public virtual void  OnTriggerStay ( Collider other  ){

			// Checked every physics step while overlapping. Destroy waits for the end of the frame,
			// so CheckPoint_Time turns the object off first to keep the bonus from repeating.
			if(other.transform.tag == "Player")
				CheckPoint_Time ();
		}
				
				
		public virtual void  CheckPoint_Time (){
			// Adds 20 to the timer, then plays the effect where the checkpoint stood.
			Timer_Controller.time = Timer_Controller.time + 20;
			GameObject obj = Instantiate(effect);
			obj.transform.position = transform.position;
			gameObject.SetActive(false);
			Destroy(gameObject);
		}
	}
