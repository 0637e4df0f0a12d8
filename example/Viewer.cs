/*
 * Builds a small scene in code through the static Host, gives each button script an object of its
 * own and fills its fields with the objects it switches, then maps words to those scripts'
 * ButtonPush methods and to a press of every KeyCode. Type runs one word, advances sixteen frames
 * and reports which objects are active. Host keeps one static scene that the constructor resets,
 * so creating a Viewer drops the scene of any earlier one. Main feeds it console lines until input
 * ends or quit is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity host: builds the viewer's scene in code, wires the scripts as the inspector would,
/// and turns typed lines into button pushes and key presses.
/// </summary>
public class Viewer
{
    /// <summary>
    /// Every object made by Add, keyed by name. A repeated name replaces the earlier entry, and
    /// Type reports the active entries of this map.
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// Typed words to actions: the button words first, then one entry per KeyCode name, so a
    /// KeyCode named like a button word would replace that button's entry.
    /// </summary>
    public readonly Dictionary<string, Action> words = new Dictionary<string, Action>();
    public readonly Image fade;

    public Viewer(string family = null, string model = null)
    {
        // Must run before any object is made, since each new GameObject and component joins Host's
        // lists. Without it, an earlier Viewer's behaviours would keep getting Start and Update.
        Host.Reset(family, model);
        // Only the main camera starts active; the other three start off.
        GameObject mainCamera = Add("Main Camera"), controlCamera = Add("Control Camera", false),
            mouseCamera = Add("Mouse Camera", false), orbitCamera = Add("Orbit Camera", false);
        GameObject canvas = Add("Canvas"), main = Add("Main", true, canvas), menu = Add("Menu", false, canvas),
            show = Add("Show", false, canvas);
        GameObject body = Add("Body"), uniform = Add("Uniform"), shirt = Add("Shirt"), skirt = Add("Skirt"),
            pants = Add("Pants"), l1 = Add("L1 set", false), l2 = Add("L2 set", false), bg = Add("Background");

        var uni = Button<button_UNI>("UNI", canvas);
        uni.uniform = uniform;
        uni.shirt = shirt;
        words["UNI"] = uni.ButtonPush;
        var sk = Button<button_SK>("SK", canvas);
        sk.skirt = skirt;
        words["SK"] = sk.ButtonPush;
        var pa = Button<button_PA>("PA", canvas);
        pa.pants = pants;
        words["PA"] = pa.ButtonPush;
        var buttonL1 = Button<button_L1>("L1", canvas);
        (buttonL1.l1, buttonL1.l2, buttonL1.body) = (l1, l2, body);
        (buttonL1.uniform, buttonL1.shirt, buttonL1.skirt, buttonL1.pants) = (uniform, shirt, skirt, pants);
        words["L1"] = buttonL1.ButtonPush;
        var buttonL2 = Button<button_L2>("L2", canvas);
        (buttonL2.l2, buttonL2.l1, buttonL2.body) = (l2, l1, body);
        (buttonL2.uniform, buttonL2.shirt, buttonL2.skirt, buttonL2.pants) = (uniform, shirt, skirt, pants);
        words["L2"] = buttonL2.ButtonPush;
        var buttonBG = Button<button_BG>("BG", canvas);
        buttonBG.bg = bg;
        words["BG"] = buttonBG.ButtonPush;
        var buttonMenu = Button<button_MENU>("MENU", canvas);
        (buttonMenu.menu, buttonMenu.show) = (menu, show);
        words["MENU"] = buttonMenu.ButtonPush;
        var buttonShow = Button<button_SHOW>("SHOW", canvas);
        (buttonShow.show, buttonShow.main) = (show, main);
        words["SHOW"] = buttonShow.ButtonPush;
        var joy = Button<button_JOY>("JOY", canvas);
        (joy.mainCamera, joy.controlCamera, joy.mouseCamera, joy.orbitcamera) = (mainCamera, controlCamera, mouseCamera, orbitCamera);
        (joy.target, joy.main) = (body, main);
        words["JOY"] = joy.ButtonPush;

        GameObject fadeObject = Add("Fade");
        fade = fadeObject.AddComponent<Image>();
        var fadeScript = fadeObject.AddComponent<FadeScript>();
        fadeScript.image = fade;
        var buttonTitle = Button<buttontitle>("TITLE", canvas);
        buttonTitle._toClass = fadeScript;
        words["TITLE"] = buttonTitle.ButtonPush;
        var titleScript = Add("Title").AddComponent<title>();
        (titleScript._toClass, titleScript.menu) = (fadeScript, menu);
        // The foreach variable is fresh in each pass, so every lambda presses its own key rather
        // than the last one.
        foreach (KeyCode key in Enum.GetValues<KeyCode>())
            words[key.ToString()] = () => Host.Press(key);

        // One frame runs Start on the behaviours of objects active now, such as the title script,
        // before the first typed line.
        Host.Step();
    }

    GameObject Add(string name, bool active = true, GameObject parent = null)
    {
        var gameObject = new GameObject(name, active);
        gameObject.transform.SetParent(parent?.transform);
        // The indexer both stores and returns the object, overwriting any entry of the same name.
        return objects[name] = gameObject;
    }

    /// <summary>Each button sits on a small panel of its own, which its script closes.</summary>
    T Button<T>(string word, GameObject canvas) where T : MonoBehaviour, new() =>
        Add(word + " button", true, Add(word + " panel", true, canvas)).AddComponent<T>();

    /// <summary>Pushes the button or presses the key named by the line, then runs one second of frames.</summary>
    public string Type(string line)
    {
        // The word is trimmed before lookup, but the reply quotes the line as typed.
        if (!words.TryGetValue(line.Trim(), out Action push))
            return $"unknown: '{line}'; known: {string.Join(" ", words.Keys)}";
        push();
        // Host.step is 1/16, which is exact in binary, so t reaches exactly 1 after sixteen
        // additions and the loop runs sixteen frames.
        for (float t = 0f; t < 1f; t += Host.step)
            Host.Step();
        // Panels are listed, but objects whose names end in " button" are left out.
        var on = objects.Values.Where(o => o.activeSelf && !o.name.EndsWith(" button")).Select(o => o.name);
        return $"on: {string.Join(", ", on)} | fade {fade.color.a:0.00} | scene {Host.scene ?? "-"} | recenters {Host.recenters}";
    }

    static void Main(string[] args)
    {
        // A missing argument yields null, and a null family means no headset is present.
        var viewer = new Viewer(args.ElementAtOrDefault(0), args.ElementAtOrDefault(1));
        string line;
        // quit is checked before each read, so the loop ends right after the line that set it, or
        // at end of input.
        while (!Host.quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(viewer.Type(line));
    }
}
