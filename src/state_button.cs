/*
 * Sends this button's state number to store_handler.Refresh when clicked.
 */
using UnityEngine;

[System.Serializable]
public class state_button : MonoBehaviour {
	
  	public store_handler store_handler;
	public int state;
  
  public virtual void OnClick () {this.store_handler.Refresh(state);
	
  }
  
  public virtual void Main () {} 
}
