using UnityEngine;
using UnityEngine.UI;


public class DisplayFound : MonoBehaviour {

    public Text Found;

    // Update is called once per frame
	void Update () {

        // val_R1 is "???" only while no resistor is plugged in.
        if (PlugScript.val_R1 != "???")
        {
            // Vout looks like "Vo=1.234567"; the value after the prefix shows with three decimals.
            Found.text = "Actual Value = " + float.Parse(PlugScript.Vout.Substring(3)).ToString("0.000") + "V";
        }
        else
        {
            Found.text = "";
        }

    }
}
