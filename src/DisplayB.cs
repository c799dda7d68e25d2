/*
 * Each frame, writes the supply voltage and total current from the PlugColider object's PlugScript
 * into the child Text, and leaves both blank when that object is missing.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayB : MonoBehaviour
{

    void Update()
    {
        float Vi;
        string I; //String-Value for the current I to display
        string Voltage;


        if (GameObject.Find("PlugColider") != null)
        {
            Vi = GameObject.Find("PlugColider").GetComponent<PlugScript>().GetVi_Stage1();
            Voltage = Vi.ToString("0.00") + " V";
            // Amps times 1000 gives mA, so 0.0015 shows as "1.50 mA".
            I = (GameObject.Find("PlugColider").GetComponent<PlugScript>().GetI_Stage1() * 1000).ToString("F2") + " mA";
        }
        else
        {
            I = "";
            Voltage = "";
        }



        GetComponentInChildren<UnityEngine.UI.Text>().text = Voltage + "\n " + I + "\nBattery";

    }
}
