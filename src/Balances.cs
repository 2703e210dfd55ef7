/*
 * On every physics step, reads the coin and gold totals from PlayerPrefs and shows them
 * abbreviated by truncating integer division, so 1,234,567 becomes "1M". While "Inf_Gold" is
 * nonzero, gold shows "∞" and its stored balance is rewritten to 2,000,000,000 on each step.
 * Dragging over this object shows the exact totals until the next FixedUpdate overwrites them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Balances : MonoBehaviour
{
    private int Main_Balance_Int, Gold_Balance_Int;
    public Text Main_Balance_Text;
    public Text Gold_Balance_Text;

    private void FixedUpdate()
    {
        Main_Balance_Int = PlayerPrefs.GetInt("Main_Balance", 0);
        Gold_Balance_Int = PlayerPrefs.GetInt("Gold_Balance", 0);

        // Thresholds go largest first so each value takes the biggest suffix it reaches: 999 stays
        // "999", 1000 becomes "1K", and 2,500,000,000 cannot occur in an int.
        if (Main_Balance_Int >= 1000000000)
            Main_Balance_Text.text = (Main_Balance_Int / 1000000000).ToString() + "B";
        else if (Main_Balance_Int >= 1000000)
            Main_Balance_Text.text = (Main_Balance_Int / 1000000).ToString() + "M";
        else if (Main_Balance_Int >= 1000)
            Main_Balance_Text.text = (Main_Balance_Int / 1000).ToString() + "K";
        else
            Main_Balance_Text.text = Main_Balance_Int.ToString();

        if (PlayerPrefs.GetInt("Inf_Gold") != 0)
        {
            Gold_Balance_Text.text = "∞";
            PlayerPrefs.SetInt("Gold_Balance", 2000000000);
        }
        else if (Gold_Balance_Int >= 1000000000)
            Gold_Balance_Text.text = (Gold_Balance_Int / 1000000000).ToString() + "B";
        else if (Gold_Balance_Int >= 1000000)
            Gold_Balance_Text.text = (Gold_Balance_Int / 1000000).ToString() + "M";
        else if (Gold_Balance_Int >= 1000)
            Gold_Balance_Text.text = (Gold_Balance_Int / 1000).ToString() + "K";
        else
            Gold_Balance_Text.text = Gold_Balance_Int.ToString();
    }

    /// <summary>
    /// Shows unabbreviated values, which hold only until the next FixedUpdate rewrites the text.
    /// </summary>
    private void OnMouseDrag()
    {
        Main_Balance_Text.text = PlayerPrefs.GetInt("Main_Balance", 0).ToString();

        if (PlayerPrefs.GetInt("Inf_Gold") != 0)
            Gold_Balance_Text.text = "∞";
        else
            Gold_Balance_Text.text = PlayerPrefs.GetInt("Gold_Balance", 0).ToString();
    }
}
