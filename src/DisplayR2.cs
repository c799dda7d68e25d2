using UnityEngine;
using UnityEngine.UI;

public class DisplayR2 : MonoBehaviour

{

    void Update()
    {

        float Vi;           //Define value for the voltage between R1 - R2
        string R2;          //Get a String-Value for R2 to display 
        string I1;          //Same on the I ...
        string Vout;        // the voltage for Output


        if (GameObject.Find("PlugColider") != null)
        {
            Vi = GameObject.Find("PlugColider").GetComponent<PlugScript>().GetVout_Stage1();
            // Clamps the -1 initial value so the label never shows a negative voltage.
            if (Vi < 0) Vi = 0;

            Vout = Vi.ToString("0.00") + " V";

            // R2 comes straight from setColor, so it is shown even before a resistor is plugged
            // in.
            R2 = setColor.ValeurR2.ToString() + " ohms";


            I1 = (GameObject.Find("PlugColider").GetComponent<PlugScript>().GetI1_Stage1() * 1000).ToString("F2") + " mA";
        }
        else
        {
            Vi = 0;
            R2 = "";
            I1 = "";
            Vout = "";
        }



        GetComponent<Text>().text = Vout + "\n " + R2 + "\n " + I1 + "\nR2";

    }
}
