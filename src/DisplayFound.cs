using UnityEngine;
using UnityEngine.UI;


public class DisplayFound : MonoBehaviour {

    public Text Found;

    // Update is called once per frame
	void Update () {

        // val_R1 is "???" only while no resistor is plugged in.
        if (PlugScript.val_R1 != "???")
        {
            // voutFind holds the value that Vout shows after its "Vo=" prefix.
            Found.text = "Actual Value = " + PlugScript.voutFind.ToString("0.000") + "V";
        }
        else
        {
            Found.text = "";
        }

    }
}
