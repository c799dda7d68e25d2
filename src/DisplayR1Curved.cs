/*
 * Shows the tray resistor's value in short kilo-ohm form each frame, reading the static val_R1
 * string from PlugScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayR1Curved : MonoBehaviour {

    public Text R1;

	void Update () {
        R1.text = ConvertValue(PlugScript.val_R1);
	}

    /// <summary>
    /// Only exact strings match, so "2200" becomes "2.2k". Any other text, including the "???" that
    /// val_R1 holds while the tray is empty, returns "???".
    /// </summary>
    private string ConvertValue(string Value)
    {
        if (Value == "1000")
        {
            return "1k";
        }
        if (Value == "1500")
        {
            return "1.5k";
        }
        if (Value == "2200")
        {
            return "2.2k";
        }
        if (Value == "3300")
        {
            return "3.3k";
        }
        if (Value == "4700")
        {
            return "4.7k";
        }
        if (Value == "10000")
        {
            return "10k";
        }
        if (Value == "33000")
        {
            return "33k";
        }
        if (Value == "100000")
        {
            return "100k";
        }
        if (Value == "330000")
        {
            return "330k";
        }
        return "???";
    }

}
