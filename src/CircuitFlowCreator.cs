using UnityEngine;

public class CircuitFlowCreator : MonoBehaviour
{
    public WireVisual[] wires; //Wires of the branch

    void Start()
    {
        foreach (WireVisual wire in wires)
        {
            wire.plug();
        }
    }

    public void setIntensity(float i) //Show the wires while a current flows
    {
        foreach (WireVisual wire in wires)
        {
            wire.draw(i != 0);
        }
    }
}
