using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using VRTK;

/// <summary>
/// The lab scene, built as the scene file would build it, and the engine's part: it sends the
/// scripts their messages, runs the frames and moves the hand. Textures and clips are blank
/// placeholders.
/// </summary>
public class LabScene
{
    public static readonly string[] ResistorTags = { "resistance1", "resistance2", "resistance3", "resistance4" };

    public readonly List<GameObject> Objects = new List<GameObject>();
    public readonly GameObject Plug;
    public readonly GameObject Board;

    public LabScene()
    {
        GameObject[] r1Rings = Rings("R1");
        Plug = Add("PlugColider");
        Plug.AddComponent<AudioSource>();
        PlugScript plug = Plug.AddComponent<PlugScript>();
        plug.Ring1 = r1Rings[0];
        plug.Ring2 = r1Rings[1];
        plug.Ring3 = r1Rings[2];
        plug.affichWin = Add("ScreenWin");
        plug.affichLoose = Add("ScreenLoose");
        Board = Add("PlugResistor");
        plug.Joint = Board.AddComponent<Rigidbody>();
        plug.VccColor = Color.red;
        plug.GroundColor = Color.blue;
        plug.Clip = Clips(2);
        PlugResistor area = Board.AddComponent<PlugResistor>();
        area.VccColor = plug.VccColor;
        area.GroundColor = plug.GroundColor;
        Add("VccPin", "VccPin").AddComponent<MeshRenderer>();
        Add("GroundPin", "GroundPin").AddComponent<MeshRenderer>();

        foreach (string tag in ResistorTags)
        {
            GameObject resistor = Add(tag, tag);
            resistor.AddComponent<VRTK_InteractableObject>();
            resistor.AddComponent<Rigidbody>();
            resistor.AddComponent<Collider>();
        }

        Add("Exercise").AddComponent<ChangementValeur>();
        DrawRings(Add("R2").AddComponent<setColor>(), Rings("R2"));
        DrawRings(Add("R3").AddComponent<SetColorR3>(), Rings("R3"));

        Flow<SetIntensity012>("FlowGeneral");
        Flow<SetIntensity2>("FlowR2");
        Flow<SetIntensity3>("FlowR3");
        for (int i = 1; i <= 3; i++)
        {
            GameObject slider = Add("SliderVoltR" + i);
            slider.AddComponent<Slider>();
            slider.AddComponent<VoltageSet>();
        }

        Display<DisplayB>();
        Display<DisplayR1>();
        Display<DisplayR2>();
        Display<DisplayR3>();
        Display<DisplayR1Curved>().R1 = Text("DisplayR1Curved");
        Display<DisplayR2Curved>().R2 = Text("DisplayR2Curved");
        Display<DisplayR3Curved>().R3 = Text("DisplayR3Curved");
        Display<DisplayTarget>().Target = Text("DisplayTarget");
        Display<DisplayVout>().Vout = Text("DisplayVout");
        Display<DisplayFound>().Found = Text("DisplayFound");
        DisplayScore score = Display<DisplayScore>();
        score.Score = Text("DisplayScore");
        score.Material = new Material();
        score.Instruction_Texture = Enumerable.Range(0, 4).Select(i => new Texture2D(1, 1)).ToArray();
        score.AudioFeedback = score.gameObject.AddComponent<AudioSource>();
        score.ClipFeedback = Clips(6);

        Send("Awake");
        Send("Start");
    }

    GameObject Add(string name, string tag = "Untagged")
    {
        GameObject obj = new GameObject(name) { tag = tag };
        Objects.Add(obj);
        return obj;
    }

    GameObject[] Rings(string resistor)
    {
        return Enumerable.Range(1, 3).Select(i =>
        {
            GameObject ring = Add(resistor + "Ring" + i);
            ring.AddComponent<MeshRenderer>();
            return ring;
        }).ToArray();
    }

    static void DrawRings(setColor bands, GameObject[] rings)
    {
        bands.Ring1 = rings[0];
        bands.Ring2 = rings[1];
        bands.Ring3 = rings[2];
    }

    static AudioClip[] Clips(int count)
    {
        return Enumerable.Range(0, count).Select(i => new AudioClip { name = "clip" + i }).ToArray();
    }

    void Flow<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject flow = Add(name);
        flow.AddComponent<T>();
        GameObject wire = Add(name + "Wire");
        wire.AddComponent<LineRenderer>().enabled = false;
        WireVisual visual = wire.AddComponent<WireVisual>();
        visual.obj1 = Add(name + "From");
        visual.obj2 = Add(name + "To");
        visual.obj2.transform.position = new Vector3(0, 1, 0);
        visual.color = Color.yellow;
        visual.width = 0.01f;
        flow.AddComponent<CircuitFlowCreator>().wires = new[] { visual };
    }

    T Display<T>() where T : MonoBehaviour, new()
    {
        GameObject display = Add(typeof(T).Name);
        display.AddComponent<Text>();
        return display.AddComponent<T>();
    }

    public Text Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>();
    }

    public void Send(string message)
    {
        foreach (GameObject obj in Objects)
        {
            obj.SendMessage(message);
        }
    }

    public void Frame()
    {
        Send("Update");
        Send("LateUpdate");
    }

    /// <summary>The hand grabs the resistor and brings it into the board.</summary>
    public void PlugIn(string tag)
    {
        GameObject resistor = GameObject.FindGameObjectWithTag(tag);
        resistor.GetComponent<VRTK_InteractableObject>().Grab();
        Collider collider = resistor.GetComponent<Collider>();
        Board.SendMessage("OnTriggerEnter", collider);
        Plug.SendMessage("OnTriggerEnter", collider);
    }

    /// <summary>The hand grabs the resistor again and pulls it out of the board.</summary>
    public void PullOut(string tag)
    {
        GameObject resistor = GameObject.FindGameObjectWithTag(tag);
        resistor.GetComponent<VRTK_InteractableObject>().Grab();
        Frame();
        Plug.SendMessage("OnTriggerExit", resistor.GetComponent<Collider>());
        Frame();
    }

    public string Texts()
    {
        return string.Join("\n", Objects.Select(o => o.GetComponent<Text>()).Where(t => t)
            .Select(t => "[" + t.gameObject.name + "] " + t.text.Replace("\n", " | ")));
    }

    public void Unload()
    {
        Objects.ForEach(Object.Destroy);
    }
}
