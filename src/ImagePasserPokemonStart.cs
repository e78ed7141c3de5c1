/*
 * At Start, shows ImageOK on these Images when at least 25 pokedollars are stored, otherwise
 * ImageFaux.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImagePasserPokemonStart : MonoBehaviour
{
	public Sprite ImageOK;
	public Sprite ImageFaux;
	Image[] images;
	
	void Start()
	{
		images = gameObject.GetComponentsInChildren<Image>();
		
		// A missing key reads as 0, which gives ImageFaux.
		if(PlayerPrefs.GetInt("pokedollars") >= 25)
		{
			foreach(Image i in images)
			{
				i.sprite = ImageOK;
			}
		}
		else
		{
			foreach(Image i in images)
			{
				i.sprite = ImageFaux;
			}
		}
	}
}
