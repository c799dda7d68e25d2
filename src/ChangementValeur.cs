using UnityEngine;

public class ChangementValeur : MonoBehaviour
{
    public static float voud; //Target voltage

    private float[] ValeursR = { 1000, 1500, 2200, 3300, 4700, 10000, 33000, 100000, 330000 }; //Values for R2 and R3
    private float[] ValeursR1 = { 2200, 3300, 1000, 1500 }; //Values of the resistors to plug

    void Start() //Pick R2, R3 and the resistor that reaches the target
    {
        setColor.ValeurR2 = ValeursR[Random.Range(0, ValeursR.Length)];
        SetColorR3.ValeurR = ValeursR[Random.Range(0, ValeursR.Length)];
        float Req = SetColorR3.ValeurR * setColor.ValeurR2 / (SetColorR3.ValeurR + setColor.ValeurR2);
        voud = 5 * Req / (ValeursR1[Random.Range(0, ValeursR1.Length)] + Req);
    }
}
