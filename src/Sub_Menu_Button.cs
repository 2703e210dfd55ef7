/*
 * Tells swipes from taps by comparing world-space press and release points: dragging down at least
 * 1.5 units closes the sub-menu, while a near-stationary click opens the linked sub-sub-menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sub_Menu_Button : MonoBehaviour
{
	public GameObject Sub_Sub_Menu_GameObject;

	private Vector2 Coord_Click_1, Coord_Click_2;

	private Image Icon_Image;

	void OnMouseDown()
	{
		Icon_Image = GetComponent<Image>();
		Icon_Image.color = Color.grey;

		Coord_Click_1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp()
	{
		Icon_Image.color = Color.white;

		Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Press minus release y counts only downward drags; moving from y 3 to 1.2 gives 1.8,
		// which closes.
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
			// Squared distance is tested against 0.5: a 0.6-unit move (0.36) opens, a 0.8-unit
			// move (0.64) does nothing.
			if (Mathf.Pow((Coord_Click_2.y - Coord_Click_1.y), 2) + Mathf.Pow((Coord_Click_2.x - Coord_Click_1.x), 2) <= 0.5f)
			{
				Sub_Sub_Menu_GameObject.SetActive(true);
				Main_Camera.Instance.Sub_Sub_Menu_Opened = this.name;
			}
		}
	}
}
