using UnityEngine;
using UnityEngine.UI;

public class DisplayVout : MonoBehaviour
{
    public Text Vout;

    // Update is called once per frame
    void Update()
    {
        if (PlugScript.activate)
        {
        // Substring(0, 5) throws if voutFind formats to fewer than five characters.
        Vout.text = "Vout = \n"+ PlugScript.voutFind.ToString().Substring(0, 5) + "V";
        }
        else
        {
            Vout.text = "";
        }
    }
}
