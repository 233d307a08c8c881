// Helpers the tests share: a scene built afresh on the stand-in, frames, clicks, and lookups.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    // A fresh engine with the example's build order, the named scene built by build, and it loaded.
    public static void Scene(string name, Action build)
    {
        Engine.Reset();
        foreach (string scene in Scenes.buildOrder)
        {
            Engine.AddScene(scene, scene == "LoadingScreens" ? Scenes.LoadingScene : () => { });
        }
        Engine.AddScene(name, build);
        Engine.LoadLevel(name);
    }

    // A level as the example builds it, with the first car; a held countdown keeps the race and the
    // enemies from starting. Returns the car.
    public static GameObject Level(string name, bool holdCountdown)
    {
        CarSelection.carcount = 0;
        CarOnTriggerDestroy.gameOver = false;
        Scene(name, Scenes.Level);
        if (holdCountdown)
        {
            All<StartTimer>().Single().countdown = 1000f;
            Engine.Frame();
        }
        return GameObject.FindGameObjectWithTag("Car");
    }

    public static void Seconds(float seconds, float dt = 0.02f)
    {
        for (float t = 0f; t < seconds - 1e-4f; t += dt)
        {
            Engine.Frame(dt);
        }
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
    }

    // Press inside a GUI rect for a frame, then let go for a frame.
    public static void Click(Rect at)
    {
        Hold(at, true);
        Engine.Frame();
        Hold(at, false);
        Engine.Frame();
    }

    public static void Hold(Rect at, bool held)
    {
        Input.mousePosition = new Vector3(at.center.x, Screen.height - at.center.y, 0f);
        Input.SetMouseButton(0, held);
    }

    public static T[] All<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectsOfType<T>();
    }

    public static GameObject[] Named(string name)
    {
        return All<Transform>().Select(t => t.gameObject).Where(g => g.name == name).ToArray();
    }

    public static GUI.Item Drawn(string content)
    {
        return GUI.drawn.FirstOrDefault(d => d.content == content);
    }

    public static GameObject Spawn(GameObject prefab, Vector3 at)
    {
        return (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
    }
}
