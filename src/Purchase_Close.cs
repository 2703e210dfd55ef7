/*
 * Closes the purchase popup on click and clears Purchase_On.
 */
using UnityEngine;

public class Purchase_Close : MonoBehaviour
{
    void OnMouseUpAsButton()
    {
        Main_Camera.Instance.Purchase_On = false;
        gameObject.SetActive(false);
    }
}
