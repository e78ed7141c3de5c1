/*
 * Opens a fixed web address through Application.OpenURL whenever OnRightPointerClick is called.
 */
using UnityEngine;

public class PelmeDex : MonoBehaviour
{
	public void OnRightPointerClick()
	{
		Application.OpenURL("http://www.studio.example");
	}
}
