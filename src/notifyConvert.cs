using UnityEngine;

public partial class notify : MonoBehaviour {

	/// <summary>
	/// The reply is title|desc|action|instruction: fills the four fields and shows the notification.
	/// </summary>
	void convert (string text, int id) {
	string[] czesci = text.Split('|');
	title = czesci[0];
	desc = czesci[1];
	action = czesci[2];
	instruction = czesci[3];
	ShowNotif();
	}

}
