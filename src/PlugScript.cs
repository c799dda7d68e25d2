/*
 * Runs the resistor tray of a voltage divider fed by 5 V. When one of four tagged resistors enters
 * the trigger, it is held with a ConfigurableJoint and the pins and color bands are painted. R1 is
 * fixed by the resistor's tag, while R2 and R3 in parallel form the lower leg. The results go into
 * static fields read by the Display scripts and are sent on to the flow visuals and voltage
 * sliders. Leaving the trigger, or the static reset flag, undoes all of this through ResistorExit.
 */
using UnityEngine;
using VRTK;
using UnityEngine.UI;



public class PlugScript : MonoBehaviour
{

    /// <summary>
    /// "???" means no resistor is in the tray; DisplayFound and DisplayR1Curved test for it.
    /// </summary>
    public static string val_R1 = "???";

    private static float I1;
    private static float I2;
    private static float I;
    private float Req;
    /// <summary>
    /// Holds "Vo=" followed by the output voltage; DisplayScore reads the number after that prefix.
    /// </summary>
    public static string Vout = "???";
    public static float voutFind;
    /// <summary>
    /// -1 until the first insertion and 0 after any exit. DisplayR1 shows -1 as "0 V", and the R2
    /// and R3 displays clamp it to zero.
    /// </summary>
    private static float Vout_float = -1;

    public GameObject Ring1; //First Ring of color
    public GameObject Ring2; //Second Ring of color
    public GameObject Ring3; //Third Ring of color

    public GameObject affichWin; //Screen Win
    public GameObject affichLoose; //Screen Loose

    public Rigidbody Joint;
    public Color VccColor; //Color of Pin when the Resistor enter the area
    public Color GroundColor; //Color of the Pin when resistor enter the area
    private AudioSource Audio;
    public AudioClip[] Clip; //Tab of Sound when interact with resistor
    private GameObject[] VccPin; //Find Game Object with VccPin tag
    private GameObject[] GroundPin; //Same as before

    private VRTK_InteractableObject GrabGestion;
    private bool resistorIn;
    private bool alreadyUnGrab;


    private int FirstNumber; // Value to link with color
    private int SecondNumber; //Value to link with color
    private int Multiplier; //Value to link with color

    /// <summary>
    /// Indexed by the digits 0 to 9 in resistor color-code order, so DrawR1 can color a band
    /// straight from FirstNumber, SecondNumber or Multiplier.
    /// </summary>
    private Color[] ColorsTab = { Color.black, new Color(0.6f, 0.4f, 0.2f), Color.red, new Color(1f, 0.4f, 0f), Color.yellow, Color.green, Color.blue, Color.magenta, Color.gray, Color.white}; //Colors for the rings

    /// <summary>
    /// True from a completed insertion until ResistorExit; the Display scripts use it to show or
    /// hide values.
    /// </summary>
    public static bool activate; //if a resistor in the tray
    [HideInInspector]
    public static bool reset; // When voltage balance activated
    private static bool resetSeen; // reset was seen in this frame's Update

    void Start()
    {

        Audio = GetComponent<AudioSource>();
        VccPin = GameObject.FindGameObjectsWithTag("VccPin");
        GroundPin = GameObject.FindGameObjectsWithTag("GroundPin");
    }


    void Update()

    {
        if (resistorIn)
        {


            // alreadyUnGrab turns true once the player has let go of the held resistor. Grabbing
            // it again after that frees it: gravity comes back on and resistorIn is cleared, while
            // the joint and the shown values stay until ResistorExit runs.
            if (!alreadyUnGrab)
            {
                alreadyUnGrab = !GrabGestion.IsGrabbed();
            }
            else if(GrabGestion.IsGrabbed())
            {
                alreadyUnGrab = false;
                GrabGestion.gameObject.GetComponent<Rigidbody>().useGravity = true;
                resistorIn = false;
            }
            // An external reset empties the tray the same way as pulling the resistor out, but
            // without the exit sound.
            if (reset)
            {
                ResistorExit();
            }
        }

        if (reset)
        {
            resetSeen = true;
        }

    }

    void LateUpdate()
    {
        // Cleared once every PlugScript has run its Update with it.
        if (resetSeen)
        {
            resetSeen = false;
            reset = false;
        }
    }

    void OnTriggerEnter(Collider other) //When enter in colider, add component to the resistor for emulate a joint
    {
        if ((other.tag == "resistance1") || (other.tag == "resistance2") || (other.tag == "resistance3") || (other.tag == "resistance4"))
        {
            // Only one resistor is taken at a time. A second tagged one arriving while resistorIn
            // is true is just released from the hand.
            if (resistorIn == false){

                // Looks the resistor up by its tag rather than through other, taking one object
                // that carries that tag.
                GrabGestion = GameObject.FindGameObjectWithTag(other.tag).GetComponent<VRTK_InteractableObject>();

                // The body is kinematic while the hand releases it and InitJoint moves it into
                // place, then dynamic again so it hangs on the joint.
                GrabGestion.gameObject.GetComponent<Rigidbody>().isKinematic = true;
                GrabGestion.ForceStopInteracting();
                InitJoint();
                GrabGestion.gameObject.GetComponent<Rigidbody>().isKinematic = false;

                resistorIn = true;

                for (var i = 0; i < VccPin.Length; i++)
                {
                    VccPin[i].GetComponent<MeshRenderer>().material.color = VccColor;
                }
                for (var i = 0; i < GroundPin.Length; i++)
                {
                    GroundPin[i].GetComponent<MeshRenderer>().material.color = GroundColor;
                }


                // R2 in parallel with R3: 10000 and 10000 ohms give 10000·10000/20000 = 5000.
                Req = SetColorR3.ValeurR * setColor.ValeurR2 / (SetColorR3.ValeurR + setColor.ValeurR2);


                if (other.tag == "resistance1")
                {
                    val_R1 = "2200";
                    // Divider output from the fixed 5 V: with a Req of 5000, 5·5000/(2200+5000) ≈
                    // 3.472 V. Digits 2 and 2 with multiplier 2 give red, red and red bands, 22 ×
                    // 10² = 2200.
                    voutFind = 5 * Req / (2200 + Req);
                    FirstNumber = 2;
                    SecondNumber = 2;
                    Multiplier = 2;
                    Vout = "Vo=" + voutFind.ToString();
                    DrawR1();
                    // Vout_float is parsed back from the text, so it matches what DisplayScore
                    // parses. It must be set before the Calculate calls, which divide it, and
                    // those must run before setFlowIntensities and setVoltages, which read the
                    // currents.
                    Vout_float = float.Parse(Vout.Substring(3));

                    CalculateI1();
                    CalculateI2();
                    CalculateI();
                    setFlowIntensities();
                    setVoltages();
                    
                    activate = true;
                }

                else if (other.tag == "resistance2")
                {
                    val_R1 = "3300";
                    voutFind = 5 * Req / (3300 + Req);
                    FirstNumber = 3;
                    SecondNumber = 3;
                    Multiplier = 2;
                    Vout = "Vo=" + voutFind.ToString();
                    DrawR1();
                    Vout_float = float.Parse(Vout.Substring(3));

                    CalculateI1();
                    CalculateI2();
                    CalculateI();
                    setFlowIntensities();
                    setVoltages();


                    activate = true;
                }

                else if (other.tag == "resistance3")
                {
                    val_R1 = "1000";
                    voutFind = 5 * Req / (1000 + Req);
                    FirstNumber = 1;
                    SecondNumber = 0;
                    Multiplier = 2;
                    Vout = "Vo=" + voutFind.ToString();
                    DrawR1();
                    Vout_float = float.Parse(Vout.Substring(3));

                    CalculateI1();
                    CalculateI2();
                    CalculateI();
                    setFlowIntensities();
                    setVoltages();



                    activate = true;
                }

                else if (other.tag == "resistance4")
                {
                    val_R1 = "1500";
                    voutFind = 5 * Req / (1500 + Req);
                    FirstNumber = 1;
                    SecondNumber = 5;
                    Multiplier = 2;
                    Vout = "Vo=" + voutFind.ToString();
                    DrawR1();
                    Vout_float = float.Parse(Vout.Substring(3));

                    CalculateI1();
                    CalculateI2();
                    CalculateI();
                    setFlowIntensities();
                    setVoltages();



                    activate = true;
                }
                // Clip[0] plays on insertion and Clip[1] on removal, so Clip needs at least two
                // entries.
                Audio.clip = Clip[0]; //Play the Sound set on 1
                Audio.Play();
            }
            else
            {
                Debug.Log("2nd resistance");
                // A local with the same name, so the field still points at the resistor already in
                // the tray.
                VRTK_InteractableObject GrabGestion = GameObject.FindGameObjectWithTag(other.tag).GetComponent<VRTK_InteractableObject>();
                GrabGestion.ForceStopInteracting();
            }

        }
    }

    private void OnTriggerExit(Collider other) //Get out the resistor
    {
        // GrabGestion is null before the first insertion, and only the held resistor's tag
        // triggers the exit.
        if (GrabGestion != null && other.tag == GrabGestion.tag)
        {
            ResistorExit();
            Audio.clip = Clip[1]; //Play the Sound set on 2
            Audio.Play();
        }
    }

    private void ResistorExit() //Mostly reinitialize values
    {
            resistorIn = false;
            GrabGestion.gameObject.GetComponent<Rigidbody>().useGravity = true;
            affichWin.SetActive(false);
            affichLoose.SetActive(false);

            for (var i = 0; i < VccPin.Length; i++)
        {
            VccPin[i].GetComponent<MeshRenderer>().material.color = new Color(255, 255, 255);
        }
        for (var i = 0; i < GroundPin.Length; i++)
        {
            GroundPin[i].GetComponent<MeshRenderer>().material.color = new Color(255, 255, 255);
        }

        Ring1.GetComponent<MeshRenderer>().material.color = Color.white;
        Ring2.GetComponent<MeshRenderer>().material.color = Color.white;
        Ring3.GetComponent<MeshRenderer>().material.color = Color.black;

        Vout = "???";
        // With Vout_float at 0, the recalculated currents come out as 0 (I = 0/Req), so the flow
        // visuals and sliders drop to zero.
        Vout_float = 0;
        val_R1 = "???";

        // Removes the joint that InitJoint added, so the resistor falls now that gravity is back
        // on.
        Destroy(GrabGestion.gameObject.GetComponent<ConfigurableJoint>());

        CalculateI1();
        CalculateI2();
        CalculateI();
        setFlowIntensities();
        setVoltages();

        activate = false;
    }

    private void DrawR1() //Change the ring color for the good color
    {
        Ring1.GetComponent<MeshRenderer>().material.color = ColorsTab[FirstNumber];
        Ring2.GetComponent<MeshRenderer>().material.color = ColorsTab[SecondNumber];
        Ring3.GetComponent<MeshRenderer>().material.color = ColorsTab[Multiplier];

    }
    private void InitJoint() //Function to initialise emulation of joint
    {
        GrabGestion.gameObject.GetComponent<Rigidbody>().useGravity = false;
        GrabGestion.gameObject.transform.localPosition = new Vector3(-1.352f, -6.299f, 5.789f);

        GrabGestion.gameObject.transform.localRotation = Quaternion.identity;
        GrabGestion.gameObject.AddComponent<ConfigurableJoint>();
        GrabGestion.gameObject.GetComponent<ConfigurableJoint>().connectedBody = Joint;

        // A pull above a breakForce of 1000 breaks the joint and frees the resistor.
        GrabGestion.gameObject.GetComponent<ConfigurableJoint>().breakForce = 1000;
    }


    /// <summary>
    /// For numbers to string & Change value
    /// </summary>
    private string ConvertValue(string Value)
    {
        // Exact string match to kilo-ohm text, so "1500" becomes "1.5k"; anything else gives
        // "Wrong Value".
        if (Value == "1000")
        {
            return "1k";
        }
        if (Value == "1500")
        {
            return "1.5k";
        }
        if (Value == "2200")
        {
            return "2.2k";
        }
        if (Value == "3300")
        {
            return "3.3k";
        }
        if (Value == "4700")
        {
            return "4.7k";
        }
        if (Value == "10000")
        {
            return "10k";
        }
        if (Value == "33000")
        {
            return "33k";
        }
        if (Value == "100000")
        {
            return "100k";
        }
        if (Value == "330000")
        {
            return "330k";
        }
        return "Wrong Value";

    }

    public void setFlowIntensities()
    {
        // Each getInstance returns null until that component's Start has run, so a missing visual
        // is skipped. The generator current goes to SetIntensity012, I1 to SetIntensity2 and I2 to
        // SetIntensity3.
        SetIntensity012 general = SetIntensity012.getInstance();
        if (general != null)
        {
            general.setIntensity(GetI_Stage1());
        }

        SetIntensity2 r2 = SetIntensity2.getInstance();
        if (r2 != null)
        {
            r2.setIntensity(GetI1_Stage1());
        }

        SetIntensity3 r3 = SetIntensity3.getInstance();
        if (r3 != null)
        {
            r3.setIntensity(GetI2_Stage1());
        }
    }

    /// <summary>
    /// For generate values
    /// </summary>
    public float GetI_Stage1()
    {
        return I;
    }
    public float GetI1_Stage1()
    {
        return I1;
    }
    public float GetI2_Stage1()
    {
        return I2;
    }
    public float GetVout_Stage1()
    {
        return Vout_float;
    }

    public void CalculateI1() // Current for R2
    {
        // Ohm's law per branch: 3.472 V across 10000 ohms gives 0.000347 A, shown as 0.35 mA.
        I1 = Vout_float / setColor.ValeurR2;
    }
    public void CalculateI2() // Current for R3
    {
        I2 = Vout_float / SetColorR3.ValeurR;
    }
    public void CalculateI() // Current thought the generator
    {
        // Equals I1 + I2, since Vout/Req = Vout/R2 + Vout/R3 for the parallel pair. For example,
        // 3.472/5000 ≈ 0.000694 A.
        I = Vout_float / Req;
    }
    public string GetR1_Stage1() //Return R1 value
    {
        return val_R1;
    }
    public float GetVi_Stage1() // Return voltage of circuit
    {
        // A constant supply voltage, the same 5 V used in the divider formulas and in 5 - Vout for
        // R1.
        return 5.0f;
    }

    public void setVoltages()
    {
        // R1
        GameObject slider_volt1 = GameObject.Find("SliderVoltR1");
        // Sliders are found by name on each call; a missing object or VoltageSet is skipped.
        if (slider_volt1 != null)
        {
            VoltageSet vs1 = slider_volt1.GetComponent<VoltageSet>();
            if (vs1 != null)
            {
                vs1.setVoltage(I == 0 ? 0f : 5f - Vout_float);
            }
        }

        // R2
        GameObject slider_volt2 = GameObject.Find("SliderVoltR2");
        if (slider_volt2 != null)
        {
            VoltageSet vs2 = slider_volt2.GetComponent<VoltageSet>();
            if (vs2 != null)
            {
                // R2 and R3 are in parallel, so both sliders get the same output voltage.
                vs2.setVoltage(Vout_float);
            }
        }

        // R3
        GameObject slider_volt3 = GameObject.Find("SliderVoltR3");
        if (slider_volt3 != null)
        {
            VoltageSet vs3 = slider_volt3.GetComponent<VoltageSet>();
            if (vs3 != null)
            {
                vs3.setVoltage(Vout_float);
            }
        }
    }
}
