using UnityEngine;
using UnityEngine.UI;

public class DisplayTarget : MonoBehaviour
{
    public Text Target;
    void Update()
    {

        // Substring(0, 5) throws when voud formats to fewer than five characters, such as a whole
        // number like "2".
        Target.text = "Target Voltage = " + ChangementValeur.voud.ToString().Substring(0, 5) + "V";
    }
}
