using UnityEngine;

public partial class notify : MonoBehaviour {

	/// <summary>
	/// The reply is title|desc|action|instruction: fills the four fields and shows the notification.
	/// </summary>
	void convert (string text, int id) {
	string[] czesci = text.Split('|');
	title = czesci[0];
	desc = czesci.Length > 1 ? czesci[1] : string.Empty;
	action = czesci.Length > 2 ? czesci[2] : string.Empty;
	instruction = czesci.Length > 3 ? czesci[3] : string.Empty;
	ShowNotif();
	}

}
