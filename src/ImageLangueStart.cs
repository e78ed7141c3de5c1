/*
 * At Start, puts ImageFrancais on this object's Images and its children's when the stored language
 * is "French", else ImageAnglais.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageLangueStart : MonoBehaviour
{
	public Sprite ImageFrancais;
	public Sprite ImageAnglais;
	Image[] images;
	
	void Start()
	{
		images = gameObject.GetComponentsInChildren<Image>();
		
		// Any other value, including a missing key, gives ImageAnglais.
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
