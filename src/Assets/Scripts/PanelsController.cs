/*
 * Switches panels on or off by their index in the serialized array, and only switches the error
 * and server-busy panels on, never off.
 */
using UnityEngine;

public class PanelsController : MonoBehaviour {

	[SerializeField]
	private GameObject[] panels;
	[SerializeField]
	private GameObject errorPanel;
	[SerializeField]
	private GameObject serverBusyPanel;

	public void OnPanel(int index) {
		panels [index].SetActive (true);
	}

	public void OffPanel(int index) {
		panels [index].SetActive (false);
	}

	public void showErorPanel() {
		errorPanel.SetActive (true);
	}

	public void showServerBusyPanel() {
		serverBusyPanel.SetActive (true);
	}
}
