/*
 * Runs a full-screen black fade that also ramps AudioListener volume. The first enable fades from
 * black to clear, sets Main_Camera.Instance.Loaded and disables itself. Every later enable hides
 * the main canvas and swipe icon, fades to black at half that speed, then loads the Game scene.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class Anim_Black : MonoBehaviour
{
    public Image Background_Image;
    public GameObject Main_Canvas_GameObject, Swipe_Icon_GameObject;
    private float Alpha, Volume;
    /// <summary>
    /// Kept across disable and enable, so the first activation fades out and every later one fades
    /// in.
    /// </summary>
    private bool Out = true;

    private void OnEnable()
    {
        if (Out)
        {
            Alpha = 1;
            Volume = 0;
        }
        else
        {
            Volume = 1;
            Alpha = 0;
            Main_Canvas_GameObject.SetActive(false);
            Swipe_Icon_GameObject.SetActive(false);
        }
    }
    private void Update()
    {
        if (Out)
        {
            // At 60 frames per second each step is about 0.1, so the fade-out ends in roughly ten
            // frames.
            Volume += Time.deltaTime * 6;
            Alpha -= Time.deltaTime * 6;
            Background_Image.color = new Color (0, 0, 0, Alpha);
            if(Alpha <= 0 || Volume >= 1)
            {
                Volume = 1;         
                Alpha = 0;
                Out = false;
                Main_Camera.Instance.Loaded = true;
                gameObject.SetActive(false);
            }
            // Sound follows the fade only when the Volume preference is 1 and Start_Level is above
            // 1; otherwise the listener stays muted.
            if (PlayerPrefs.GetInt("Volume", 1) == 1 && PlayerPrefs.GetInt("Start_Level", 0) > 1)
            {
                AudioListener.volume = Volume;
            }
            else
            {
                AudioListener.volume = 0;
            }
        }
        else
        {
            Volume -= Time.deltaTime * 3;
            Alpha += Time.deltaTime * 3;
            Background_Image.color = new Color(0, 0, 0, Alpha);
            if (Alpha > 1)
            {
                Volume = 0;
                Alpha = 1;
                SceneManager.LoadScene("Game");
            }
            if (PlayerPrefs.GetInt("Volume", 1) == 1)
            {
                AudioListener.volume = Volume;
            }
            else
            {
                AudioListener.volume = 0;
            }
        }
    }
}
