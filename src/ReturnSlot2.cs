/*
 * Returns the item in chest slot 1 to the inventory. ReturnClick picks the first inventory slot
 * whose Filled flag is false, destroys each known item clone under Chest1, spawns the matching
 * prefab there, marks that slot filled, and clears chest.IsFilled[1]. Update refreshes the Chest1
 * children list every frame. Start must have fetched Inventory and Chest from ScriptObject before
 * a click.
 */
using UnityEngine;

public class ReturnSlot2 : MonoBehaviour
{
    /// <summary>
    /// Both components are looked up on ScriptObject in Start. If either is absent, its field stays
    /// null and ReturnClick fails when it uses it.
    /// </summary>
    private Inventory inventory;
    private Chest chest;

    public GameObject ScriptObject;
    public GameObject Chest1;

    public Transform[] ItemsInChest;

    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    void Start()
    {
        inventory = ScriptObject.GetComponent<Inventory>();
        chest = ScriptObject.GetComponent<Chest>();
    }
    void Update()
    {
        // GetComponentsInChildren returns Chest1's own transform plus its active descendants.
        // Chest1's own name matches no item name, so it is ignored.
        ItemsInChest = Chest1.transform.GetComponentsInChildren<Transform>();
    }

    public void ReturnClick()
    {
        // The search runs from index 0 upward, so the lowest empty slot wins. For example, Filled
        // = {true, true, false, false} picks i = 2.
        for (int i = 0; i < inventory.InventorySlots.Length; i++)
        {
            if (inventory.Filled[i] == false)
            {
                // The foreach reads the snapshot from the last Update. Destroyed children stay in
                // it until the next frame's refresh.
                foreach (Transform child in ItemsInChest)
                {
                    if (child.name == "Image Of Item(Clone)")
                    {
                        Destroy(child.gameObject);
                        // With false as the third argument, the clone keeps the prefab's local
                        // layout under the slot transform.
                        Instantiate(Item1, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;
                    }

                    if (child.name == "Item2(Clone)")
                    {
                        Destroy(child.gameObject);
                        Instantiate(Item2, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;

                    }

                    if (child.name == "Item3(Clone)")
                    {
                        Destroy(child.gameObject);
                        Instantiate(Item3, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;
                    }

                    if (child.name == "Item4(Clone)")
                    {
                        Destroy(child.gameObject);
                        Instantiate(Item4, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;
                    }

                    if (child.name == "Item5(Clone)")
                    {
                        Destroy(child.gameObject);
                        Instantiate(Item5, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;
                    }
                }

                // The chest flag is cleared even if no child matched a name. The return stops the
                // loop so that only one inventory slot receives items.
                chest.IsFilled[1] = false;
                return;
            }
        }
    }
}
