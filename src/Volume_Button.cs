/*
 * Sound toggle: the sprite index is the Volume preference, so Button_Sprite needs entries 0 and 1.
 */
using UnityEngine;

public class Volume_Button : MonoBehaviour
{
    public Sprite[] Button_Sprite;
    private SpriteRenderer Button_SpriteRenderer;

    private void OnEnable()
    {
        Button_SpriteRenderer = GetComponent<SpriteRenderer>();
        Button_SpriteRenderer.sprite = Button_Sprite[PlayerPrefs.GetInt("Volume", 1)];
    }
    private void OnMouseDown()
    {
        Button_SpriteRenderer.color = Color.grey;
    }
    private void OnMouseUp()
    {
        Button_SpriteRenderer.color = Color.white;
    }
    private void OnMouseUpAsButton()
    {
        Button_SpriteRenderer.color = Color.white;
        // Only 1 becomes 0; any other stored value becomes 1, after which the sprite and
        // AudioListener are updated through Check_Volume.
        if (PlayerPrefs.GetInt("Volume", 1) == 1)
        {
            PlayerPrefs.SetInt("Volume", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Volume", 1);
        }
        Button_SpriteRenderer.sprite = Button_Sprite[PlayerPrefs.GetInt("Volume", 1)];
        Main_Game_Camera.Instance.Check_Volume();
    }
}
