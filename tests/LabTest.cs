using System;
using System.Linq;
using UnityEngine;
using Xunit;

// PlugScript's statics and the SetIntensity singletons outlive a scene: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads the lab scene anew; at the end the hand pulls every resistor out.</summary>
public abstract class LabTest : IDisposable
{
    protected readonly LabScene scene = new LabScene();
    protected static readonly Color Orange = new Color(1f, 0.4f, 0f);

    protected PlugScript Plug => scene.Plug.GetComponent<PlugScript>();

    protected static void SetExercise(float r2, float r3, float target)
    {
        setColor.ValeurR2 = r2;
        SetColorR3.ValeurR = r3;
        ChangementValeur.voud = target;
    }

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static Color Colour(string name) => Get<MeshRenderer>(name).material.color;

    protected static Color[] Bands(string resistor) => new[] { 1, 2, 3 }.Select(i => Colour(resistor + "Ring" + i)).ToArray();

    protected string Text(string display) => scene.Text(display).text;

    public void Dispose()
    {
        foreach (string tag in LabScene.ResistorTags)
        {
            scene.PullOut(tag);
        }
        scene.Unload();
    }
}
