/*
 * Each frame, labels R3 with the output voltage, R3's value from SetColorR3.ValeurR and its own
 * branch current I2. All three are blank when the PlugColider object is missing.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayR3 : MonoBehaviour {

    void Update()
    {

        float Vi;           //Define value for the voltage between R1 - R2
        string R3s;
        string I2;          //Same on the I ..
        string Vout;        // the voltage for Output

        if (GameObject.Find("PlugColider") != null)
        {
            Vi = GameObject.Find("PlugColider").GetComponent<PlugScript>().GetVout_Stage1();
            // GetVout_Stage1 starts at -1 before any resistor is inserted, and this clamp shows
            // that as 0.00 V.
            if (Vi < 0) Vi = 0;

            Vout = Vi.ToString("0.00") + " V";

            R3s = SetColorR3.ValeurR.ToString() + " ohms";


            I2 = (GameObject.Find("PlugColider").GetComponent<PlugScript>().GetI2_Stage1() * 1000).ToString("F2") + " mA";
        }
        else
        {
            Vi = 0;
            R3s = "";
            I2 = "";
            Vout = "";
        }



        GetComponent<Text>().text = Vout + "\n " + R3s + "\n " + I2 + "\nR3";
    }

}
