/*
 * Drives a Viewer by typed words and checks which objects are active afterwards, along with the
 * fade, scene, recenter count and quit flag kept by Host. xUnit builds a new class instance per
 * test, so each test starts from a freshly reset scene. The title tests instead step Host frame by
 * frame, or build extra viewers while the console is captured.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ViewerTests
{
    /// <summary>
    /// Built anew for each test; its constructor resets Host's static scene.
    /// </summary>
    Viewer viewer = new Viewer();

    /// <summary>
    /// Reads activeSelf alone, not whether a parent object is active.
    /// </summary>
    bool On(string name) => viewer.objects[name].activeSelf;

    [Fact]
    public void DressButtonsToggleTheirLayersAndClosePanels()
    {
        viewer.Type("UNI");
        Assert.False(On("Uniform") || On("Shirt") || On("UNI panel"));
        viewer.Type("UNI");
        Assert.True(On("Uniform") && On("Shirt"));
        viewer.Type("SK");
        Assert.False(On("Skirt") || On("SK panel"));
        viewer.Type("SK");
        Assert.True(On("Skirt"));
        viewer.Type("PA");
        Assert.False(On("Pants") || On("PA panel"));
        viewer.Type("PA");
        Assert.True(On("Pants"));
    }

    [Fact]
    public void OutfitSetsHideEachOtherAndTheBody()
    {
        viewer.Type("L1");
        Assert.True(On("L1 set"));
        Assert.False(On("L2 set") || On("Body") || On("Uniform") || On("Shirt") || On("Skirt") || On("Pants") || On("L1 panel"));
        viewer.Type("L2");
        Assert.True(On("L2 set"));
        Assert.False(On("L1 set") || On("Body") || On("L2 panel"));
        viewer.Type("L2");
        Assert.False(On("L2 set"));
        Assert.True(On("Body"));
        viewer.Type("L1");
        viewer.Type("L1");
        Assert.False(On("L1 set"));
        Assert.True(On("Body"));
    }

    [Fact]
    public void BackgroundFlipsAndClosesItsPanel()
    {
        viewer.Type("BG");
        Assert.False(On("Background") || On("BG panel"));
        viewer.Type("BG");
        Assert.True(On("Background"));
    }

    [Fact]
    public void MenuTogglesAndShowOpensAndCloses()
    {
        viewer.Type("SHOW");
        Assert.True(On("Show"));
        Assert.False(On("Main") || On("SHOW panel"));
        // The first push closed the panel; reopening it here shows that the second push leaves it
        // open.
        viewer.objects["SHOW panel"].SetActive(true);
        viewer.Type("SHOW");
        Assert.False(On("Show"));
        Assert.True(On("SHOW panel"));
        viewer.Type("SHOW");
        viewer.Type("MENU");
        Assert.True(On("Menu"));
        Assert.False(On("Show"));
        viewer.Type("SHOW");
        viewer.Type("MENU");
        Assert.False(On("Menu") || On("Show"));
    }

    [Fact]
    public void JoySwitchesToTheControlCameraAndBack()
    {
        viewer.Type("JOY");
        Assert.True(On("Control Camera"));
        Assert.False(On("Main Camera") || On("Mouse Camera") || On("Orbit Camera") || On("Main") || On("JOY panel"));
        // The canvas is parented under whichever camera is active.
        Assert.Same(viewer.objects["Control Camera"].transform, viewer.objects["Canvas"].transform.parent);
        viewer.Type("JOY");
        Assert.True(On("Main Camera"));
        Assert.False(On("Control Camera"));
        Assert.Same(viewer.objects["Main Camera"].transform, viewer.objects["Canvas"].transform.parent);
    }

    [Fact]
    public void TitleFadesInThenLoadsTheTitleScene()
    {
        // Called directly instead of through Type, which would run sixteen frames at once and hide
        // the fade steps.
        viewer.words["TITLE"]();
        Host.Step();
        Assert.Equal(1f, viewer.fade.color.a);
        // FadeScript subtracts Time.deltaTime, 1/16, each frame: 1 − 16 × 1/16 = 0, and SetAlpha
        // clamps at 0 and stops the fade.
        for (int i = 0; i < 16; i++)
            Host.Step();
        Assert.Equal(0f, viewer.fade.color.a);
        // Frames 1 to 48 after the push leave the scene unloaded. The 49th, the first run with
        // Host's clock at 48/16 = 3, loads it.
        for (int i = 0; i < 31; i++)
            Host.Step();
        Assert.Null(Host.scene);
        Host.Step();
        Assert.Equal("title", Host.scene);
    }

    [Fact]
    public void TitleStartLogsAHeadsetOnlyWhenPresent()
    {
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        new Viewer();
        // Without a family no headset is present, so the constructor's first frame logs nothing.
        Assert.Equal("", log.ToString());
        new Viewer("Oculus", "Rift DK2");
        // Restored before the asserts, so a failing assert still leaves the real console in place.
        Console.SetOut(console);
        Assert.Contains("VRDevice.family = Oculus", log.ToString());
        Assert.Contains("VRDevice.model = Rift DK2", log.ToString());
    }

    [Fact]
    public void TitleKeysToggleTheMenuRecenterAndQuit()
    {
        viewer.Type("F1");
        Assert.True(On("Menu"));
        viewer.Type("Joystick1Button6");
        Assert.False(On("Menu"));
        viewer.Type("R");
        viewer.Type("Joystick1Button7");
        // A pressed key counts as down for one frame only, so each of the two keys adds one
        // recenter.
        Assert.Equal(2, Host.recenters);
        Assert.False(Host.quit);
        viewer.Type("Escape");
        Assert.True(Host.quit);
    }

    [Fact]
    public void UnknownWordIsAnsweredWithTheKnownOnes()
    {
        // Button words were added before the key names, so they lead the list.
        Assert.StartsWith("unknown: 'HAT'; known: UNI SK PA", viewer.Type("HAT"));
        // An unknown word leaves the scene as it was.
        Assert.True(On("Uniform") && !On("Menu"));
    }
}
