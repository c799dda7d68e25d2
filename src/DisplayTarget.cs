/*
 * Writes the target voltage, ChangementValeur.voud, to three decimals into Target every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayTarget : MonoBehaviour
{
    public Text Target;
    void Update()
    {

        Target.text = "Target Voltage = " + ChangementValeur.voud.ToString("0.000") + "V";
    }
}
