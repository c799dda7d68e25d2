using UnityEngine;

public class setColor : MonoBehaviour
{
    public static float ValeurR2; //Value of R2 in ohms

    public GameObject Ring1; //First Ring of color
    public GameObject Ring2; //Second Ring of color
    public GameObject Ring3; //Third Ring of color

    private Color[] ColorsTab = { Color.black, new Color(0.6f, 0.4f, 0.2f), Color.red, new Color(1f, 0.4f, 0f), Color.yellow, Color.green, Color.blue, Color.magenta, Color.gray, Color.white}; //Colors for the rings, as in PlugScript

    protected virtual float Valeur()
    {
        return ValeurR2;
    }

    void Update() //First digit, second digit, then the count of digits after those two
    {
        string digits = Valeur().ToString();
        Ring1.GetComponent<MeshRenderer>().material.color = ColorsTab[digits[0] - '0'];
        Ring2.GetComponent<MeshRenderer>().material.color = ColorsTab[digits[1] - '0'];
        Ring3.GetComponent<MeshRenderer>().material.color = ColorsTab[digits.Length - 2];
    }
}
