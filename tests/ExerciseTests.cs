using System.Linq;
using UnityEngine;
using Xunit;

public class ExerciseTests : LabTest
{
    [Fact]
    public void ExactlyOneResistorOnTheTableReachesTheTarget()
    {
        float[] known = { 1000, 1500, 2200, 3300, 4700, 10000, 33000, 100000, 330000 };
        Assert.Contains(setColor.ValeurR2, known);
        Assert.Contains(SetColorR3.ValeurR, known);

        int hits = LabScene.ResistorTags.Count(tag =>
        {
            scene.PlugIn(tag);
            scene.Frame();
            bool onTarget = Text("DisplayScore") == "100%";
            scene.PullOut(tag);
            return onTarget;
        });
        Assert.Equal(1, hits);
    }

    [Fact]
    public void R2AndR3DrawTheirColourCode()
    {
        SetExercise(4700, 330000, 1f);
        scene.Frame();

        Assert.Equal(new[] { Color.yellow, Color.magenta, Color.red }, Bands("R2"));
        Assert.Equal(new[] { Orange, Orange, Color.yellow }, Bands("R3"));
    }

    [Fact]
    public void APlugUsesTheSetR2AndR3()
    {
        SetExercise(1000, 4700, 1f);
        scene.PlugIn("resistance3");

        // Req = 1000 * 4700 / 5700 = 824.56 ohms, Vout = 5 * 824.56 / 1824.56 = 2.2596 V.
        Assert.Equal(2.2596, Plug.GetVout_Stage1(), 4);
        Assert.Equal(2.7404, Plug.GetI_Stage1() * 1000, 4);
        Assert.Equal(2.2596, Plug.GetI1_Stage1() * 1000, 4);
        Assert.Equal(0.4808, Plug.GetI2_Stage1() * 1000, 4);
    }
}
