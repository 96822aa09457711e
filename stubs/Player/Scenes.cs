// What the engine's two scene files would hold, and nothing else: scene 0 the main menu, scene 1
// the skin list with its camera and the lock cube that list_skins clones onto locked skins.
using UnityEngine;

public static class Scenes
{
    // The page list_skins reads to tell if the internet is on: a server on this machine.
    public static string InternetCheckUrl = "http://127.0.0.1:8080/";

    public static void Build(int scene)
    {
        if (scene == 0)
        {
            new GameObject("menu").AddComponent<menu>().labelStyle = new GUIStyle();
            return;
        }
        new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var lockCube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        lockCube.name = "lock";
        lockCube.tag = "lockers";
        var list = new GameObject("skin_inapp").AddComponent<list_skins>();
        list.labelStyle = new GUIStyle();
        list.internetCheckUrl = InternetCheckUrl;
    }
}
