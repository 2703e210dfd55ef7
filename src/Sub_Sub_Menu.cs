/*
 * Moves the panel each frame 40% of the way to an open height while
 * Main_Camera.Instance.Sub_Sub_Menu_Opened equals its name, and otherwise down toward -26.86609,
 * switching it off once it sits at or below -26.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sub_Sub_Menu : MonoBehaviour
{
	private Vector3 Open_Coord;
	private Vector3 Close_Coord;

	void Start()
	{
		Open_Coord = new Vector3(transform.position.x, (((float)Screen.width / Screen.height) - 0.75f) * 5 - 6.233244f, transform.position.z);

		Close_Coord = new Vector3(transform.position.x, -26.86609f, transform.position.z);
	}

	void Update()
	{
		// The close target lies 0.866 below this line, so a closing panel crosses it and
		// deactivates itself. Each step keeps 60% of the remaining distance.
		if (transform.position.y <= -26 && Main_Camera.Instance.Sub_Sub_Menu_Opened != this.name)
		{
			this.gameObject.SetActive(false);
		}
		else
		{
			if(Main_Camera.Instance.Sub_Sub_Menu_Opened == this.name)
			{
				transform.position = Vector3.Lerp(transform.position, Open_Coord, 0.4f);
			}
			else
			{
				transform.position = Vector3.Lerp(transform.position, Close_Coord, 0.4f);
			}
		}
	}
}
