using System;

// The engine's part: loads the lab scene, then for each resistor tag the hand plugs it in, a frame
// runs, every display is printed, and the hand pulls it out again.
LabScene scene = new LabScene();
foreach (string tag in args.Length > 0 ? args : LabScene.ResistorTags)
{
    Console.WriteLine("== " + tag + " plugged in");
    scene.PlugIn(tag);
    scene.Frame();
    Console.WriteLine(scene.Texts());
    scene.PullOut(tag);
}
