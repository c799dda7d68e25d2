using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlowTests : LabTest
{
    static readonly string[] Flows = { "FlowGeneral", "FlowR2", "FlowR3" };

    [Fact]
    public void EachBranchShowsItsWireWhileCurrentFlows()
    {
        scene.PlugIn("resistance1");
        foreach (string flow in Flows)
        {
            LineRenderer line = Get<LineRenderer>(flow + "Wire");
            Assert.True(line.enabled);
            Assert.Equal(GameObject.Find(flow + "From").transform.position, line.GetPosition(0));
            Assert.Equal(GameObject.Find(flow + "To").transform.position, line.GetPosition(1));
            Assert.Equal(Color.yellow, line.startColor);
            Assert.Equal(0.01f, line.endWidth);
        }

        scene.PullOut("resistance1");
        foreach (string flow in Flows)
        {
            Assert.False(Get<LineRenderer>(flow + "Wire").enabled);
        }
    }

    [Fact]
    public void SlidersShowTheVoltageOfEachResistor()
    {
        SetExercise(3300, 3300, 2f);
        scene.PlugIn("resistance2");
        float vout = Plug.GetVout_Stage1();
        Assert.Equal(5 - vout, Get<Slider>("SliderVoltR1").value);
        Assert.Equal(vout, Get<Slider>("SliderVoltR2").value);
        Assert.Equal(vout, Get<Slider>("SliderVoltR3").value);

        scene.PullOut("resistance2");
        for (int i = 1; i <= 3; i++)
        {
            Assert.Equal(0f, Get<Slider>("SliderVoltR" + i).value);
        }
    }

    [Fact]
    public void ASecondGeneralFlowRemovesItself()
    {
        GameObject second = new GameObject("FlowGeneral2");
        scene.Objects.Add(second);
        second.AddComponent<SetIntensity012>();
        second.AddComponent<CircuitFlowCreator>().wires = new WireVisual[0];
        second.SendMessage("Start");

        Assert.Null(second.GetComponent<SetIntensity012>());
        Assert.Same(GameObject.Find("FlowGeneral").GetComponent<SetIntensity012>(), SetIntensity012.getInstance());
        scene.PlugIn("resistance1");
        Assert.True(Get<LineRenderer>("FlowGeneralWire").enabled);
    }
}
