/*
 * Labels R1 with its voltage drop, its value and the circuit current while a resistor sits in the
 * tray. The PlugScript reference is cached in Start and looked up again each frame until it is
 * found.
 */
using UnityEngine;
using UnityEngine.UI;


public class DisplayR1 : MonoBehaviour {

    private PlugScript generator;

    void Start()
    {
        if (GameObject.Find("PlugColider")) {
            generator = GameObject.Find("PlugColider").GetComponent<PlugScript>();
        }
    }

    void Update()
    {

        if(generator == null)
        {
            if(GameObject.Find("PlugColider")) {
                generator = GameObject.Find("PlugColider").GetComponent<PlugScript>();
            }
            else
            {
                return;
            }
        }

        if (PlugScript.activate)
        {
            string R1 = generator.GetR1_Stage1() + " ohms";
            string V1;
            string I = (generator.GetI_Stage1() * 1000d).ToString("F2") + " mA";


            // -1 is the value GetVout_Stage1 holds before any resistor has been inserted.
            // Otherwise R1 drops the rest of 5 V, so a Vout of 3.47 shows "1.53 V".
            if (generator.GetVout_Stage1() != -1)
            {
                V1 = (5 - generator.GetVout_Stage1()).ToString("F2") + " V";
            }
            else
            {
                V1 = "0 V";
            }
            GetComponent<Text>().text = V1 + "\n" + R1 + "\n " + I + "\nR1";
        }
        else
        {
            GetComponent<Text>().text = "????\nR1";
        }
    }
}
