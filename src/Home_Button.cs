/*
 * Sprite button: pressing tints it grey, releasing restores white, and a completed click activates
 * Black_GameObject.
 */
using UnityEngine;

public class Home_Button : MonoBehaviour
{
    public GameObject Black_GameObject;
    private SpriteRenderer Button_SpriteRenderer;

    private void OnMouseDown()
    {
        // The renderer is fetched on press, so the release handlers that follow can use it.
        Button_SpriteRenderer = GetComponent<SpriteRenderer>();
        Button_SpriteRenderer.color = Color.grey;
    }

    private void OnMouseUp()
    {
        Button_SpriteRenderer.color = Color.white;
    }

    private void OnMouseUpAsButton()
    {
        Button_SpriteRenderer.color = Color.white;
        Black_GameObject.SetActive(true);
    }
}
