using UnityEngine;
using VRTK;
using Xunit;

public class BoardTests : LabTest
{
    AudioSource Audio => scene.Plug.GetComponent<AudioSource>();

    [Fact]
    public void PluggingAResistorComputesTheCircuitAndMarksTheBoard()
    {
        SetExercise(3300, 3300, 2f);
        scene.PlugIn("resistance1");

        Assert.Equal("Vo=2.142857", PlugScript.Vout);
        Assert.Equal(1.30, Plug.GetI_Stage1() * 1000, 2);
        Assert.Equal(0.65, Plug.GetI1_Stage1() * 1000, 2);
        Assert.Equal(0.65, Plug.GetI2_Stage1() * 1000, 2);
        Assert.Equal(new[] { Color.red, Color.red, Color.red }, Bands("R1"));
        Assert.Equal(Color.red, Colour("VccPin"));
        Assert.Equal(Color.blue, Colour("GroundPin"));
        Assert.Same(Plug.Clip[0], Audio.clip);
        Assert.True(Audio.isPlaying);
        Assert.True(PlugScript.activate);
        Assert.Same(Plug.Joint, Get<ConfigurableJoint>("resistance1").connectedBody);
        Assert.False(Get<Rigidbody>("resistance1").useGravity);
    }

    [Fact]
    public void PullingItOutClearsTheValuesAndTheJoint()
    {
        SetExercise(3300, 3300, 2f);
        scene.PlugIn("resistance3");
        scene.PullOut("resistance3");

        Assert.Equal("???", PlugScript.Vout);
        Assert.Equal("???", PlugScript.val_R1);
        Assert.False(PlugScript.activate);
        Assert.Equal(0f, Plug.GetI_Stage1());
        Assert.Null(Get<ConfigurableJoint>("resistance3"));
        Assert.True(Get<Rigidbody>("resistance3").useGravity);
        Assert.Same(Plug.Clip[1], Audio.clip);
    }

    [Fact]
    public void ASecondResistorIsLetGoWhileOneIsSeated()
    {
        scene.PlugIn("resistance1");
        scene.Frame();
        scene.PlugIn("resistance3");

        Assert.False(Get<VRTK_InteractableObject>("resistance3").IsGrabbed());
        Assert.Null(Get<ConfigurableJoint>("resistance3"));
        Assert.Equal("2200", PlugScript.val_R1);

        // Only the seated resistor leaving the board empties it.
        scene.PullOut("resistance3");
        Assert.Equal("2200", PlugScript.val_R1);
        Assert.True(PlugScript.activate);
    }

    [Fact]
    public void GrabbingTheSeatedResistorAgainFreesIt()
    {
        scene.PlugIn("resistance4");
        scene.Frame();
        Get<VRTK_InteractableObject>("resistance4").Grab();
        scene.Frame();

        Assert.True(Get<Rigidbody>("resistance4").useGravity);
        scene.PlugIn("resistance2");
        Assert.Equal("3300", PlugScript.val_R1);
    }

    [Fact]
    public void ResetEjectsTheSeatedResistor()
    {
        scene.PlugIn("resistance2");
        scene.Frame();
        PlugScript.reset = true;
        scene.Frame();

        Assert.False(PlugScript.reset);
        Assert.False(PlugScript.activate);
        Assert.Equal("???", PlugScript.Vout);
        Assert.Null(Get<ConfigurableJoint>("resistance2"));
        Assert.Equal(new[] { Color.white, Color.white, Color.black }, Bands("R1"));
        Assert.True(Get<Rigidbody>("resistance2").useGravity);

        scene.PlugIn("resistance4");
        Assert.Equal("1500", PlugScript.val_R1);
    }

    [Fact]
    public void ResetEjectsTheResistorOfEveryBoard()
    {
        LabScene second = new LabScene();
        scene.PlugIn("resistance1");
        second.PlugIn("resistance2");
        PlugScript.reset = true;
        // The engine runs every Update of the frame, then every LateUpdate.
        scene.Send("Update");
        second.Send("Update");
        scene.Send("LateUpdate");
        second.Send("LateUpdate");
        second.Unload();

        Assert.Null(Get<ConfigurableJoint>("resistance1"));
        Assert.Null(Get<ConfigurableJoint>("resistance2"));
        Assert.False(PlugScript.reset);
    }

    [Fact]
    public void OnlyResistorsColourThePins()
    {
        GameObject hand = new GameObject("Hand") { tag = "Player" };
        scene.Objects.Add(hand);
        Collider touch = hand.AddComponent<Collider>();
        scene.Board.SendMessage("OnTriggerEnter", touch);
        scene.Plug.SendMessage("OnTriggerEnter", touch);

        Assert.Equal(Color.white, Colour("VccPin"));
        Assert.False(PlugScript.activate);

        scene.Board.SendMessage("OnTriggerEnter", Get<Collider>("resistance2"));
        Assert.Equal(Color.red, Colour("VccPin"));
        Assert.Equal(Color.blue, Colour("GroundPin"));
        Assert.False(PlugScript.activate);
    }
}
