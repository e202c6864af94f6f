/*
 * Turns on-screen button events and arrow keys into the static driving flags on Player. Each
 * button has a pair of handlers: one sets a flag on press and the other clears it on release. The
 * turbo button sends a "Turbo" message to the object named Player. The up and down arrows only act
 * when the accelerate or brake toggle is ticked on this component.
 */
using UnityEngine;

    [System.Serializable]
	public class Buttons : MonoBehaviour {
		
		public GameObject player;
		public bool accelerate ;
		public bool brake ;
		public bool right ;
		public bool left ;
		public bool up;
		public bool down;
		
		public virtual void  Start (){
			player=GameObject.Find("Player");
		}
		
		
        public virtual void  Button_Accelerate (){
			Player.accelerating=true;
		}
        public virtual void  Button_Accelerate_Not (){
			Player.accelerating=false;
		}
        public virtual void Button_Brake (){
			Player.braking=true;	
		}
        public virtual void Button_Brake_Not (){
			Player.braking=false;	
		}
        public virtual void  Button_Turn_Right (){
			Player.turn_right=true;
		}
        public virtual void  Button_Not_Turn_Right (){
			Player.turn_right=false;
		}
        public virtual void  Button_Turn_Left (){
			Player.turn_left=true;
		}
        public virtual void  Button_Not_Turn_Left (){
			Player.turn_left=false;
		}
        public virtual void  Button_Turbo (){
			// DontRequireReceiver keeps the send from logging an error when nothing on the player
			// handles Turbo.
			player.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);	
		}
		
		/// <summary>
		/// Setting on key down and clearing on key up keeps the flag true for exactly as long as
		/// the key is held.
		/// </summary>
		public virtual void  Update (){
			if(Input.GetKeyDown(KeyCode.UpArrow) && accelerate==true)
				Player.accelerating=true;
			if(Input.GetKeyUp(KeyCode.UpArrow) && accelerate==true)
				Player.accelerating=false;
 			if(Input.GetKeyDown(KeyCode.DownArrow) && brake==true)
				Player.braking=true;
			if(Input.GetKeyUp(KeyCode.DownArrow) && brake==true)
				Player.braking=false;
		}
	}
