/*
 * Fades a black overlay in while the menu is open and out while it closes. It also closes menu
 * levels on a click or Escape by setting flags on the shared Main_Camera instance. Escape closes
 * the whole menu only when no second-level menu or purchase popup is open; otherwise it closes
 * just the innermost open layer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Close_Menu_Button : MonoBehaviour
{
    #region Public
    public GameObject Purchase_GameObject;
    #endregion

    private Image Black_Image;

    private float Alpha;

    void OnEnable()
    {
        Black_Image = GetComponent<Image>();
        // Alpha restarts at 0 on each enable, so the overlay always fades in from transparent.
        Alpha = 0f;
    }

    void OnMouseUpAsButton()
    {
        Main_Camera.Instance.Sub_Menu_Opened = "Closed";
        Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
        Main_Camera.Instance.Close_Menu = true;
    }

    void Update()
    {
        // Кнопка Esc на ПК
        if (Input.GetKeyUp(KeyCode.Escape) && !Main_Camera.Instance.Close_Menu && Main_Camera.Instance.Sub_Sub_Menu_Opened == "Closed" && !Main_Camera.Instance.Purchase_On)
        {
            Main_Camera.Instance.Sub_Menu_Opened = "Closed";
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
            Main_Camera.Instance.Close_Menu = true;
        }
        else if (Input.GetKeyUp(KeyCode.Escape) && Main_Camera.Instance.Sub_Sub_Menu_Opened != "Closed" && !Main_Camera.Instance.Purchase_On)
        {
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
        }
        else if (Input.GetKeyUp(KeyCode.Escape) && Main_Camera.Instance.Purchase_On)
        {
            Purchase_GameObject.SetActive(false);
            Main_Camera.Instance.Purchase_On = false;
        }

        if (Main_Camera.Instance.Close_Menu)
        {
            // At 10 alpha units per second, fading in from 0 to the 0.7 cap takes about 0.07 s.
            Alpha -= Time.deltaTime * 10f;
        }
        else if (Alpha < 0.7f)
        {
            Alpha += Time.deltaTime * 10f;
        }
        // The colour is rewritten every frame from Alpha, so the fade direction follows Close_Menu
        // immediately.
        Black_Image.color = new Color(0f, 0f, 0f, Alpha);
    }
}
