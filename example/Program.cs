// The start: it does the engine's part and no more. It loads the scene's objects, so that their Awake
// and Start run, and runs the frame that delivers what the Java side answered.
using UnityEngine;

public static class Program
{
    public static void LoadScene()
    {
        new GameObject("Yodo1AndroidNewSDK").AddComponent<Yodo1AndroidNewSDK>();
        new GameObject("AdWallManager").AddComponent<AdWallManager>();
        new GameObject("ItemManager").AddComponent<ItemManager>();
        new GameObject("SkiGameManager").AddComponent<SkiGameManager>();
        Engine.Update();
    }

    public static void Main()
    {
        LoadScene();
    }
}
