using UnityEngine;
using UnityEngine.UI;


public class DisplayFound : MonoBehaviour {

    public Text Found;

    // Update is called once per frame
	void Update () {

        // val_R1 is "???" only while no resistor is plugged in.
        if (PlugScript.val_R1 != "???")
        {
            // Vout looks like "Vo=1.234567"; Substring(3, 5) keeps five characters after the
            // prefix and throws if fewer remain.
            Found.text = "Actual Value = " + PlugScript.Vout.Substring(3, 5) + "V";
        }
        else
        {
            Found.text = "";
        }

    }
}
