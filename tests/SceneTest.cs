using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

// The engine's time and pending destroys are static, as in Unity: one scene runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the scene that the start builds: clicks by name as the start does, frames of a given length.</summary>
public abstract class SceneTest
{
    protected const float FrameTime = 0.02f;
    // One frame past the five seconds that keep the blue item and BuyItemFive hidden.
    protected const float PastBlueTimer = 6f;
    protected readonly Scene scene = new Scene();

    public static TheoryData<int> Slots => new TheoryData<int> { 1, 2, 3, 4, 5, 6 };
    public static TheoryData<string> Buys => new TheoryData<string> { "BuyItemOne", "BuyItemTwo", "BuyItemThree", "BuyItemFour", "BuyItemFive" };

    protected SceneTest() => scene.Frame(FrameTime);

    /// <summary>Clicks each button, which must be on screen, then runs that frame and one more.</summary>
    protected void Click(params string[] buttons)
    {
        foreach (string button in buttons)
        {
            Assert.True(scene.Click(button), button + " is not on screen");
            scene.Frame(FrameTime);
            scene.Frame(FrameTime);
        }
    }

    protected string Money => scene.Find("MoneyText").GetComponent<TextMeshProUGUI>().text;

    protected bool Active(string name) => scene.Find(name).activeSelf;

    /// <summary>The item clones under a slot.</summary>
    protected List<string> Items(string slot)
    {
        var items = new List<string>();
        Transform parent = scene.Find(slot).transform;
        for (int i = 0; i < parent.childCount; i++)
            if (parent.GetChild(i).name.EndsWith("(Clone)")) items.Add(parent.GetChild(i).name);
        return items;
    }
}
