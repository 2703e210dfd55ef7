/*
 * A completed click stores this object's name as the language, marks start stage 1, retranslates,
 * and swaps the language panel for the volume panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class Start_Language_Button : MonoBehaviour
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
		PlayerPrefs.SetString("Language", this.name);

		PlayerPrefs.SetInt("Start_Level", 1);

		Main_Camera.Instance.Check_Translate();

		Main_Camera.Instance.Start_Volume_GameObject.SetActive(true);
		Main_Camera.Instance.Start_Language_GameObject.SetActive(false);
	}
}
