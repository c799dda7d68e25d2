using UnityEngine;

public class PlugResistor : MonoBehaviour

{
    public Color VccColor; //Color of Pin when the Resistor enter the area
    public Color GroundColor; //Color of the Pin when resistor enter the area
    private GameObject[] VccPin;
    private GameObject[] GroundPin;

    void Start()
    {

        // Pins are collected once at Start; pins created later with these tags are not recolored.
        VccPin = GameObject.FindGameObjectsWithTag("VccPin");
        GroundPin = GameObject.FindGameObjectsWithTag("GroundPin");
    }
    void Update()
    {

    }

    void OnTriggerEnter(Collider other) //Look if a resistor is in the Colider to change color of pin
    {
        // Only the four resistor tags recolor the pins; other colliders are ignored.
        if ((other.tag == "resistance1") || (other.tag == "resistance2") || (other.tag == "resistance3") || (other.tag == "resistance4"))
        {
            for (var i = 0; i < VccPin.Length; i++)
            {
                // Setting .material makes a per-renderer material copy, so only these pins change.
                VccPin[i].GetComponent<MeshRenderer>().material.color = VccColor;
            }
            for (var i = 0; i < GroundPin.Length; i++)
            {
                GroundPin[i].GetComponent<MeshRenderer>().material.color = GroundColor;
            }

        }


    }
}
