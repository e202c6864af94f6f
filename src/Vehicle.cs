/*
 * Ages the vehicle at 10 per second. When two tagged vehicles collide, one older than four seconds
 * destroys the other's parent, and a younger one destroys its own parent.
 */
using UnityEngine;

    [System.Serializable]
	public class Vehicle : MonoBehaviour {
	
		public float count;
		
		public virtual void  Start (){
			count = 0;
		}
		
		public virtual void  Update (){
			count = count + 10 * Time.deltaTime;
		}
		
		public virtual void  OnCollisionEnter ( Collision collision  ){
			if(collision.gameObject.tag == "vehicle")
			if(count > 40)
				Destroy(collision.transform.parent.gameObject);
			else
				Destroy(transform.parent.gameObject);
		}
	}
