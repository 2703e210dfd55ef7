/*
 * Restart button: greys while pressed and, on a completed click, reloads the Game scene, whose
 * OnEnable handlers reset the run state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Reload_Button : MonoBehaviour
{
    private SpriteRenderer Button_SpriteRenderer;
    
    private void OnMouseDown()
    {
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
        SceneManager.LoadScene("Game");
    }
}
