/*
 * First training step: while shown it draws the hero and flame sprites above the overlay and turns
 * both colliders off. Releasing the pointer on it resumes play, sends the sprites back behind,
 * sets Train2 and hides itself.
 */
using UnityEngine.ParticleSystemJobs;
using UnityEngine;

public class Train_1 : MonoBehaviour
{
    public SpriteRenderer Hero_SpriteRenderer_1, Hero_SpriteRenderer_2,
        Fire_SpriteRenderer_1, Fire_SpriteRenderer_2, Fire_SpriteRenderer_3, Fire_SpriteRenderer_4;
    public GameObject Collider_1, Collider_2;

    private void OnEnable()
    {
        Hero_SpriteRenderer_1.sortingOrder = 3;
        Hero_SpriteRenderer_2.sortingOrder = 3;
        Fire_SpriteRenderer_1.sortingOrder = 2;
        Fire_SpriteRenderer_2.sortingOrder = 2;
        Fire_SpriteRenderer_3.sortingOrder = 2;
        Fire_SpriteRenderer_4.sortingOrder = 2;
        Collider_1.SetActive(false);
        Collider_2.SetActive(false);
    }
    private void OnMouseUp()
    {
        // OnMouseUp fires on any release after a press here, not only a completed click, and
        // clearing Special_Paused lets Main_Game_Camera restore speed 0.1.
        Main_Game_Camera.Instance.Special_Paused = false;
        Hero_SpriteRenderer_1.sortingOrder = -2;
        Hero_SpriteRenderer_2.sortingOrder = -2;
        Fire_SpriteRenderer_1.sortingOrder = -3;
        Fire_SpriteRenderer_2.sortingOrder = -3;
        Fire_SpriteRenderer_3.sortingOrder = -3;
        Fire_SpriteRenderer_4.sortingOrder = -3;
        Main_Game_Camera.Instance.Train2 = true;
        gameObject.SetActive(false);
    }
}
