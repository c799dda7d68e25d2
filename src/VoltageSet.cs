using UnityEngine;
using UnityEngine.UI;

public class VoltageSet : MonoBehaviour
{
    public void setVoltage(float v)
    {
        GetComponent<Slider>().value = v;
    }
}
