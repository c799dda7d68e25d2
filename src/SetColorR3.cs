using UnityEngine;

public class SetColorR3 : setColor
{
    public static float ValeurR; //Value of R3 in ohms

    protected override float Valeur()
    {
        return ValeurR;
    }
}
