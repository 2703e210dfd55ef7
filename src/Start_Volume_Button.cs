/*
 * A completed click stores this object's tag as an integer volume, marks start stage 2, reapplies
 * volume and hides the volume panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class Start_Volume_Button : MonoBehaviour
{
	private Image Icon_Image;

	void OnMouseDown()
	{
		Icon_Image = GetComponent<Image>();
		Icon_Image.color = Color.grey;
	}

	void OnMouseUp()
	{
		Icon_Image.color = Color.white;
	}

	void OnMouseUpAsButton()
	{
		// A non-integer tag makes int.Parse throw, so the steps below are skipped.
		PlayerPrefs.SetInt("Volume", int.Parse(this.tag));

		PlayerPrefs.SetInt("Start_Level", 2);

		Main_Camera.Instance.Check_Volume();

		Main_Camera.Instance.Start_Volume_GameObject.SetActive(false);
	}
}
