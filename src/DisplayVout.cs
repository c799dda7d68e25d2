/*
 * While a resistor is in the tray, shows PlugScript.voutFind to three decimals in Vout; otherwise
 * clears the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayVout : MonoBehaviour
{
    public Text Vout;

    // Update is called once per frame
    void Update()
    {
        if (PlugScript.activate)
        {
        Vout.text = "Vout = \n"+ PlugScript.voutFind.ToString("0.000") + "V";
        }
        else
        {
            Vout.text = "";
        }
    }
}
