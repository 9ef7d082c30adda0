/*
 * Builds, in code, a tree of objects under one root Canvas, attaches the game's scripts to them by
 * type name, and wires each button's onClick list; clicks, frames and printing then all work from
 * that root. The constructor runs in a fixed order: it creates the objects, adds each script
 * through Script so the script is recorded, records the shared objects by field name, and only at
 * the end copies those objects into every recorded script's matching public fields. Click and
 * Screen skip inactive objects, so a button inside a closed panel cannot be clicked or printed.
 * Find also searches inactive objects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The screen of shared/scene.md, built in code as Unity would load it from the scene file: its objects,
/// the Inspector fields and the buttons' onClick lists. Clicks a button by name and runs the frames.
/// </summary>
public class Scene
{
    /// <summary>
    /// Frame, Click, Find and Screen all walk from this root, so an object that is not parented
    /// under it is invisible to them, as the item prefabs are.
    /// </summary>
    public readonly GameObject Canvas = new GameObject("Canvas");
    /// <summary>
    /// Only scripts added through Script land here, and the injection loop at the end of the
    /// constructor fills fields for these alone.
    /// </summary>
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    // Inspector fields that hold the same object on every script that has them, by field name.
    readonly Dictionary<string, object> fields = new Dictionary<string, object>();

    /// <summary>
    /// Nothing here runs a frame; Start and Update first run on the first call to Frame, after
    /// every field has been set.
    /// </summary>
    public Scene()
    {
        GameObject scriptObject = Add("ScriptObject", Canvas);
        var moneyText = Add("MoneyText", Canvas).AddComponent<TextMeshProUGUI>();
        GameObject openShop = Button("OpenShop", Canvas), openBackpack = Button("OpenBackpack", Canvas), openChest = Button("OpenChest", Canvas);
        // The three panels start inactive, so nothing in them can be clicked or printed until an
        // open button turns its panel on.
        GameObject shopPnl = Add("ShopPnl", Canvas, false), backpackPnl = Add("BackpackPnl", Canvas, false), chestPnl = Add("ChestPnl", Canvas, false);
        // Two keys for one object: a script whose field is spelt either way receives the same
        // GameObject.
        fields["ScriptObject"] = fields["scriptObject"] = scriptObject;
        fields["ShopPnl"] = shopPnl; fields["BackpackPnl"] = backpackPnl; fields["ChestPnl"] = chestPnl;
        fields["ShopOpenBtn"] = fields["OpenShop"] = openShop;
        // The backpack button is given to any script field named BackpackOpenBtn, OpenBackpack or
        // OpenInventory.
        fields["BackpackOpenBtn"] = fields["OpenBackpack"] = fields["OpenInventory"] = openBackpack;
        fields["ChestOpenBtn"] = fields["OpenChest"] = openChest;

        // Prefabs: assets outside the scene.
        string[] items = { "Image Of Item", "Item2", "Item3", "Item4", "Item5" };
        // The three arrays pair by index. For i = 3, the script type BuyItemFour gets the prefab
        // Item4 as itemButton, and a button also named BuyItemFour is placed under GreenBlock.
        string[] buys = { "BuyItemOne", "BuyItemTwo", "BuyItemThree", "BuyItemFour", "BuyItemFive" };
        string[] blocks = { "RedBlock", "YellowBlock", "BlackBlock", "GreenBlock", "BlueBlock" };
        // The buy scripts sit on ScriptObject, not on their buttons, so they are kept here for the
        // later loop that wires each block's button to BuyClick.
        var buyScripts = new MonoBehaviour[5];

        // Each Script<T> looks up the class of that name and adds it to ScriptObject, so all of
        // these share one object.
        var inventory = Script<Inventory>(scriptObject);
        var chest = Script<Chest>(scriptObject);
        var money = Script<MoneyScript>(scriptObject);
        money.MoneyText = moneyText;
        fields["moneyScript"] = money;
        for (int i = 0; i < 5; i++)
        {
            // The prefab is created with no parent, so it stays outside the Canvas tree;
            // Instantiate makes the visible copies, named with "(Clone)".
            fields["Item" + (i + 1)] = new GameObject(items[i]);
            buyScripts[i] = Script(scriptObject, buys[i]);
            // Set requires the buy script's class to have a public field named itemButton;
            // reflection finds no such field otherwise, and the assignment fails.
            Set(buyScripts[i], "itemButton", fields["Item" + (i + 1)]);
            // The key lower-cases only the first letter. "BuyItemOne" becomes "buyItemOne", so a
            // script field of that name receives the buy script.
            fields[char.ToLower(buys[i][0]) + buys[i].Substring(1)] = buyScripts[i];
        }
        // The reference is not kept; this script gets its objects only from the injection at the
        // end.
        Script<TwoTabScript>(scriptObject);

        var extraInventory = Script<ExtraInventory>(openBackpack);
        var extraChestSlots = Script<ExtraChestSlots>(openChest);
        fields["extraChestSlots"] = extraChestSlots;
        // Clicking OpenShop turns ShopPnl on, hides OpenShop itself, and then calls the handler of
        // the HOSfor5 script added to that button.
        Toggle(openShop, shopPnl, true, openShop, Script<HOSfor5>(openShop).OnOpenSHopBlue);
        Toggle(openBackpack, backpackPnl, true, openBackpack, extraInventory.ExtraInventorySpawn);
        Toggle(openChest, chestPnl, true, openChest, extraChestSlots.ExtraChestSpawn);

        GameObject closeShop = Button("CloseShop", shopPnl);
        // The close button lives inside the panel it closes. Its click turns the panel off, shows
        // OpenShop again, and then calls OpenOtherButtons.
        Toggle(closeShop, shopPnl, false, openShop, Script<ShopActivateInactiveButtonsOnCloseScript>(closeShop).OpenOtherButtons);
        foreach (string filter in new[] { "FilterAllBlock", "FilterRedBlock", "FilterYellowBlock", "FilterBlackBlock", "FilterGreenBlock" })
            ScriptButton(filter, shopPnl, "FilterRedClick");
        // FilterBlue holds the button's GameObject, not its script.
        fields["FilterBlue"] = ScriptButton("FilterBlueBlocks", shopPnl, "OnClickBlueFilter").gameObject;
        for (int i = 0; i < 5; i++)
        {
            GameObject block = Add(blocks[i], shopPnl);
            fields[blocks[i]] = block;
            // The button inside the block calls BuyClick on the buy script on ScriptObject, so
            // every purchase runs through those five shared instances.
            Button(buys[i], block).GetComponent<Button>().onClick.AddListener(Handler(buyScripts[i], "BuyClick"));
        }
        // BlueItem and BlueBlock name the same object.
        fields["BlueItem"] = fields["BlueBlock"];
        GameObject extraSlots = Add("ExtraSlots", shopPnl);
        fields["ExtraSlots"] = extraSlots;
        // The casts give typed access to BuyES, IS1 and IS2, which are set directly rather than
        // through the field dictionary.
        var buyBackpack = (BuyBPClick)ScriptButton("BuyBPClick", extraSlots, "onBuyClick");
        var buyChestSlots = (BuyCSClik)ScriptButton("BuyCSClik", extraSlots, "onBuyClick");
        buyBackpack.BuyES = buyBackpack.gameObject;
        buyChestSlots.BuyES = buyChestSlots.gameObject;

        GameObject closeBackpack = Button("CloseBackpack", backpackPnl);
        Toggle(closeBackpack, backpackPnl, false, openBackpack, Script<BackpackActivateInactiveButtonsOnCloseScript>(closeBackpack).OpenOtherButtons);
        // The slot array and the six-entry Filled array start with every flag false.
        inventory.InventorySlots = new GameObject[6];
        inventory.Filled = new bool[6];
        // All six slots exist before any button is made, because a move button in one slot needs
        // the GameObject of a later slot.
        for (int i = 0; i < 6; i++) inventory.InventorySlots[i] = Add("Slot" + (i + 1), backpackPnl);
        for (int i = 0; i < 6; i++)
        {
            // Both buttons get their own slot as source and target.
            SetSlots(ScriptButton("SellSlot" + (i + 1), inventory.InventorySlots[i], "SellClick"), inventory.InventorySlots[i], inventory.InventorySlots[i]);
            SetSlots(ScriptButton("StoreItem" + (i + 1), inventory.InventorySlots[i], "StoreClick"), inventory.InventorySlots[i], inventory.InventorySlots[i]);
        }
        // Each move with the slot its item leaves and the slot it enters.
        (string, int, int)[] moves =
        {
            ("MoveSlotOneRight", 1, 2), ("MoveSlotOneDown", 1, 3), ("MoveSlot2Left", 2, 1), ("MoveSlot2Down", 2, 4),
            ("MoveSlot3Right", 3, 4), ("MoveSlot3Up", 3, 1), ("MoveSlot3Down", 3, 5), ("MoveSlot4Left", 4, 3),
            ("MoveSlot4Up", 4, 2), ("MoveSlot4Down", 4, 6), ("MoveSlot5Right", 5, 6), ("MoveSlot5Up", 5, 3),
            ("MoveSlot6Left", 6, 5), ("MoveSlot6Up", 6, 4),
        };
        // For ("MoveSlot3Down", 3, 5), the button goes under Slot3, and SetSlots gives Inventory1
        // Slot3 and every other Inventory field Slot5.
        foreach ((string move, int from, int to) in moves)
            SetSlots(ScriptButton(move, inventory.InventorySlots[from - 1], "OnMove"), inventory.InventorySlots[from - 1], inventory.InventorySlots[to - 1]);
        // Find reaches these buttons even once they are hidden. Both point down into slots 5 and
        // 6.
        GameObject moveDown1 = Find("MoveSlot3Down"), moveDown2 = Find("MoveSlot4Down");
        moveDown1.SetActive(false);
        moveDown2.SetActive(false);
        fields["MoveDownbtn1"] = moveDown1;
        fields["MoveDownbtn2"] = moveDown2;
        // Slots 5 and 6 (indexes 4 and 5) are handed to both the backpack's ExtraInventory and the
        // BuyBPClick script.
        extraInventory.IS1 = buyBackpack.IS1 = inventory.InventorySlots[4];
        extraInventory.IS2 = buyBackpack.IS2 = inventory.InventorySlots[5];

        GameObject closeChest = Button("CloseChest", chestPnl);
        Toggle(closeChest, chestPnl, false, openChest, Script<ChestActivateInactiveButtonsOnCloseScript>(closeChest).OpenOtherButtons);
        chest.ChestSlots = new GameObject[6];
        chest.IsFilled = new bool[6];
        for (int i = 0; i < 6; i++)
        {
            chest.ChestSlots[i] = Add("ChestSlot" + (i + 1), chestPnl);
            // Each return button's Chest1 field is the chest slot it sits in.
            Set(ScriptButton("ReturnSlot" + (i + 1), chest.ChestSlots[i], "ReturnClick"), "Chest1", chest.ChestSlots[i]);
        }
        // Chest slots 5 and 6 go to ExtraChestSlots and BuyCSClik, as the backpack's last two
        // slots do.
        extraChestSlots.IS1 = buyChestSlots.IS1 = chest.ChestSlots[4];
        extraChestSlots.IS2 = buyChestSlots.IS2 = chest.ChestSlots[5];

        // This loop runs last, so the dictionary is complete. A public field receives an entry
        // only if its name matches the key and its type accepts the value. A same-named field of
        // another type is left alone.
        foreach (MonoBehaviour script in scripts)
            foreach (KeyValuePair<string, object> field in fields)
            {
                FieldInfo info = script.GetType().GetField(field.Key);
                if (info != null && info.FieldType.IsInstanceOfType(field.Value)) info.SetValue(script, field.Value);
            }
    }

    /// <summary>Runs one frame of the engine over the scene.</summary>
    public void Frame(float deltaTime) => Engine.Frame(Canvas, deltaTime);

    /// <summary>Clicks the button of that name if it is on screen; false when there is none.</summary>
    public bool Click(string name)
    {
        // GetComponentsInChildren here leaves out inactive objects and everything under them. The
        // first button with the name, in depth-first order, gets the click.
        foreach (Button button in Canvas.transform.GetComponentsInChildren<Button>())
            if (button.name == name)
                return ExecuteEvents.Execute(button.gameObject, new PointerEventData(), ExecuteEvents.pointerClickHandler);
        // No active button has that name, including one whose panel is closed.
        return false;
    }

    /// <summary>The object of that name in the scene, active or not.</summary>
    public GameObject Find(string name) => Find(Canvas.transform, name);

    /// <summary>Every active object, indented under its parent, a text with its string.</summary>
    public string Screen()
    {
        var screen = new StringBuilder();
        Print(Canvas.transform, 0, screen);
        return screen.ToString();
    }

    /// <summary>
    /// Depth first, returning the first match; unlike Click, it also descends into inactive
    /// objects.
    /// </summary>
    static GameObject Find(Transform node, string name)
    {
        if (node.name == name) return node.gameObject;
        for (int i = 0; i < node.childCount; i++)
        {
            GameObject found = Find(node.GetChild(i), name);
            if (found != null) return found;
        }
        return null;
    }

    static void Print(Transform node, int depth, StringBuilder screen)
    {
        // An inactive object hides its whole subtree, children included.
        if (!node.gameObject.activeSelf) return;
        // Two spaces per level: Canvas prints at 0, BackpackPnl at 2, Slot1 at 4 and its buttons
        // at 6.
        screen.Append(' ', depth * 2).Append(node.name);
        TextMeshProUGUI text = node.gameObject.GetComponent<TextMeshProUGUI>();
        if (text != null) screen.Append(": ").Append(text.text);
        screen.AppendLine();
        for (int i = 0; i < node.childCount; i++) Print(node.GetChild(i), depth + 1, screen);
    }

    static GameObject Add(string name, GameObject parent, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent.transform, false);
        // Objects are active by default; panels pass false.
        gameObject.SetActive(active);
        return gameObject;
    }

    static GameObject Button(string name, GameObject parent)
    {
        GameObject button = Add(name, parent);
        button.AddComponent<Button>();
        return button;
    }

    T Script<T>(GameObject gameObject) where T : MonoBehaviour => (T)Script(gameObject, typeof(T).Name);

    MonoBehaviour Script(GameObject gameObject, string type)
    {
        // The class is looked up by simple name in the assembly that defines Inventory. Only
        // classes outside any namespace can be found this way, and an unknown name yields no type.
        var script = (MonoBehaviour)gameObject.AddComponent(typeof(Inventory).Assembly.GetType(type));
        // Recording the script is what lets the injection loop reach it.
        scripts.Add(script);
        return script;
    }

    /// <summary>A button carrying the script of its name, whose onClick calls the script's handler.</summary>
    MonoBehaviour ScriptButton(string name, GameObject parent, string handler)
    {
        GameObject button = Button(name, parent);
        // The button and its script share a name, so the name must also be a class in the game's
        // assembly.
        MonoBehaviour script = Script(button, name);
        button.GetComponent<Button>().onClick.AddListener(Handler(script, handler));
        return script;
    }

    /// <summary>
    /// Binds a parameterless void method of that name on this instance. Delegate.CreateDelegate
    /// throws if there is none.
    /// </summary>
    static UnityAction Handler(MonoBehaviour script, string method) => (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), script, method);

    /// <summary>An open or close button's onClick: the panel on or off, its open button the other way, then the script's call.</summary>
    static void Toggle(GameObject button, GameObject panel, bool open, GameObject openButton, UnityAction then)
    {
        // Listeners run in the order they were added: panel, then open button, then the script's
        // call, so the script already sees the new panel state.
        Button.ButtonClickedEvent onClick = button.GetComponent<Button>().onClick;
        onClick.AddListener(() => panel.SetActive(open));
        onClick.AddListener(() => openButton.SetActive(!open));
        onClick.AddListener(then);
    }

    /// <summary>
    /// Looks up the public field by exact name.
    /// </summary>
    static void Set(MonoBehaviour script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>The Inventory… fields: Inventory1 is the slot the item leaves, any other the slot it enters.</summary>
    static void SetSlots(MonoBehaviour script, GameObject from, GameObject to)
    {
        // Every public GameObject field whose name starts with Inventory is set. Inventory1 gets
        // the source slot; any other such field gets the target slot.
        foreach (FieldInfo field in script.GetType().GetFields())
            if (field.Name.StartsWith("Inventory") && field.FieldType == typeof(GameObject))
                field.SetValue(script, field.Name == "Inventory1" ? from : to);
    }
}
