/*
 * Shows R3's value in short kilo-ohm form each frame, converting SetColorR3.ValeurR to text and
 * mapping it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayR3Curved : MonoBehaviour {

    public Text R3;

	void Update () {
        R3.text = ConvertValue(SetColorR3.ValeurR.ToString());
	}

    /// <summary>
    /// Matches the exact string against nine values, so "100000" gives "100k" and "4700" gives
    /// "4.7k". Any other value returns "???".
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
