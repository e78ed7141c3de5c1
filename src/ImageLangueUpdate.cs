using UnityEngine;
using UnityEngine.UI;

public class ImageLangueUpdate : MonoBehaviour
{
	public Sprite ImageFrancais;
	public Sprite ImageAnglais;
	Image[] images;
	string derniere_langue;
	
	void Start()
	{
		images = gameObject.GetComponentsInChildren<Image>();
		// A null start value differs from any stored language, even an empty one, so the first
		// Update always sets the sprite.
		derniere_langue = null;
	}

	void Update()
	{
		// Reapplies the flag only when the saved language changes, so a switch made elsewhere
		// shows without reloading.
		if(derniere_langue != PlayerPrefs.GetString("langue"))
		{
			derniere_langue = PlayerPrefs.GetString("langue");

			if(PlayerPrefs.GetString("langue") == "French")
			{			
				foreach(Image i in images)
				{
					i.sprite = ImageFrancais;
				}
			}
			else
			{	
				foreach(Image i in images)
				{
					i.sprite = ImageAnglais;
				}
			}
		}
	}
}
