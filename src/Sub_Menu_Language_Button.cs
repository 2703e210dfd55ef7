/*
 * Chooses a language from inside the sub-menu: a downward drag of 1.5 units closes the sub-menu,
 * and a click on a different language saves it, retranslates and closes the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sub_Menu_Language_Button : MonoBehaviour
{
	private Vector2 Coord_Click_1, Coord_Click_2;

	private Image Icon_Image;

	void OnEnable()
	{
		// Enabling resets the tint, and Update reapplies the special colour on the next frame if
		// this is still the saved language.
		Icon_Image = GetComponent<Image>();
		Icon_Image.color = Color.white;
	}

	void OnMouseDown()
	{
		Icon_Image.color = Color.grey;

		Coord_Click_1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp()
	{
		Icon_Image.color = Color.white;

		Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (Coord_Click_1.y - Coord_Click_2.y >= 1.5f)
		{
			Main_Camera.Instance.Sub_Menu_Opened = "Closed";
		}
	}

	void OnMouseUpAsButton()
	{
		Icon_Image.color = Color.white;

		Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (Coord_Click_1.y - Coord_Click_2.y >= 1.5f)
		{
			Main_Camera.Instance.Sub_Menu_Opened = "Closed";
		}
		else
		{
			// An unset language counts as "Eng"; clicking the current language does nothing, so
			// the menu stays open.
			if (PlayerPrefs.GetString("Language", "Eng") != this.name)
			{
				PlayerPrefs.SetString("Language", this.name);

				Main_Camera.Instance.Check_Translate();

				Main_Camera.Instance.Sub_Menu_Opened = "Closed";
				Main_Camera.Instance.Close_Menu = true;
			}
		}
	}

	void Update()
	{
		// This runs every frame, so it overrides the grey press colour whenever this button is the
		// saved language.
		if(PlayerPrefs.GetString("Language", "Eng") == this.name)
		{
			Icon_Image.color = Main_Camera.Instance.Special_Opacity;
		}
	}
}
