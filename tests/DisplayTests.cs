using UnityEngine;
using Xunit;

public class DisplayTests : LabTest
{
    void PlugAndShow(string tag)
    {
        scene.PlugIn(tag);
        scene.Frame();
    }

    [Fact]
    public void BatteryShowsSupplyAndCurrent()
    {
        SetExercise(3300, 3300, 2f);
        PlugAndShow("resistance1");
        Assert.Equal("5.00 V\n 1.30 mA\nBattery", Text("DisplayB"));
    }

    [Fact]
    public void R1ShowsItsDropValueAndCurrentOnlyWhileSeated()
    {
        SetExercise(3300, 3300, 2f);
        scene.Frame();
        Assert.Equal("????\nR1", Text("DisplayR1"));

        PlugAndShow("resistance1");
        Assert.Equal("2.86 V\n2200 ohms\n 1.30 mA\nR1", Text("DisplayR1"));
    }

    [Fact]
    public void R2AndR3ShowVoutTheirValueAndTheirCurrent()
    {
        SetExercise(1000, 4700, 2f);
        PlugAndShow("resistance3");
        Assert.Equal("2.26 V\n 1000 ohms\n 2.26 mA\nR2", Text("DisplayR2"));
        Assert.Equal("2.26 V\n 4700 ohms\n 0.48 mA\nR3", Text("DisplayR3"));
    }

    [Fact]
    public void CurvedLabelsShowShortValues()
    {
        SetExercise(4700, 330000, 2f);
        PlugAndShow("resistance4");
        Assert.Equal("1.5k", Text("DisplayR1Curved"));
        Assert.Equal("4.7k", Text("DisplayR2Curved"));
        Assert.Equal("330k", Text("DisplayR3Curved"));

        SetExercise(1234, 1234, 2f);
        scene.PullOut("resistance4");
        Assert.Equal("???", Text("DisplayR1Curved"));
        Assert.Equal("???", Text("DisplayR2Curved"));
        Assert.Equal("???", Text("DisplayR3Curved"));
    }

    [Fact]
    public void TargetVoutAndFoundShowThreeDecimalsEvenForAShortValue()
    {
        SetExercise(1000, 1000, 1.25f);
        scene.Frame();
        Assert.Equal("Target Voltage = 1.250V", Text("DisplayTarget"));
        Assert.Equal("", Text("DisplayVout"));
        Assert.Equal("", Text("DisplayFound"));

        PlugAndShow("resistance4");
        Assert.Equal("Vo=1.25", PlugScript.Vout);
        Assert.Equal("Vout = \n1.250V", Text("DisplayVout"));
        Assert.Equal("Actual Value = 1.250V", Text("DisplayFound"));
    }

    [Fact]
    public void ScorePicksPictureAndSoundAgainstTheTarget()
    {
        DisplayScore score = GameObject.Find("DisplayScore").GetComponent<DisplayScore>();
        SetExercise(3300, 3300, 5 * 1650f / (2200 + 1650f));
        PlugAndShow("resistance1");
        Assert.Equal("100%", Text("DisplayScore"));
        Assert.Same(score.Instruction_Texture[1], score.Material.mainTexture);
        Assert.Same(score.ClipFeedback[0], score.AudioFeedback.clip);

        scene.PullOut("resistance1");
        Assert.Equal("", Text("DisplayScore"));
        Assert.Same(score.Instruction_Texture[0], score.Material.mainTexture);

        // 2.142857 V against 2.5 V is below the target; against 1.9 V it is above.
        ChangementValeur.voud = 2.5f;
        PlugAndShow("resistance1");
        Assert.Equal("85%", Text("DisplayScore"));
        Assert.Same(score.Instruction_Texture[2], score.Material.mainTexture);
        scene.PullOut("resistance1");

        ChangementValeur.voud = 1.9f;
        PlugAndShow("resistance1");
        Assert.Equal("87%", Text("DisplayScore"));
        Assert.Same(score.Instruction_Texture[3], score.Material.mainTexture);
    }
}
