/*
 * Fades a black Image. On first enable it goes from opaque to clear at 6 alpha per second and
 * deactivates itself; when enabled again it fades back to opaque at 3 per second and then loads
 * the "Start" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Anim_Black_Game : MonoBehaviour
{
    private float Alpha;
    /// <summary>
    /// Out survives deactivation and is cleared only after the first fade-out, so every later
    /// OnEnable starts at alpha 0 for the fade-in.
    /// </summary>
    private bool Out = true;

    public Image Background_Image;

    private void OnEnable()
    {
        if (Out)
            Alpha = 1f;
        else
            Alpha = 0f;
    }

    private void Update()
    {
        if (Out)
        {
            Alpha -= Time.deltaTime * 6f;
            Background_Image.color = new Color(0f, 0f, 0f, Alpha);

            if (Alpha < 0f)
            {
                Alpha = 0f;
                Out = false;
                gameObject.SetActive(false);
            }
        }
        else
        {
            Alpha += Time.deltaTime * 3f;
            Background_Image.color = new Color(0f, 0f, 0f, Alpha);

            if (Alpha > 1f)
            {
                Alpha = 1f;
                SceneManager.LoadScene("Start");
            }
        }
    }
}
