/*
 * Resume button for the pause menu: it greys while pressed and, on a completed click, hides the
 * pause object.
 */
using UnityEngine;

public class Play_Button : MonoBehaviour
{
    public GameObject Pause_GameObject;
    private SpriteRenderer Button_SpriteRenderer;

    private void OnMouseDown()
    {
        Button_SpriteRenderer = GetComponent<SpriteRenderer>();
        Button_SpriteRenderer.color = Color.grey;
        // Each handler clears Loaded, so Main_Game_Camera stops taking Click_Coord from the
        // pointer after this tap.
        Main_Game_Camera.Instance.Loaded = false;
    }
    private void OnMouseUp()
    {
        Button_SpriteRenderer.color = Color.white;
        Main_Game_Camera.Instance.Loaded = false;
    }
    private void OnMouseUpAsButton()
    {
        Button_SpriteRenderer.color = Color.white;
        Pause_GameObject.SetActive(false);
        Main_Game_Camera.Instance.Loaded = false;
    }
}
