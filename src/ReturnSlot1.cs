/*
 * Sends the item held in chest slot 0 back to the inventory. ReturnClick finds the lowest-index
 * inventory slot whose Filled flag is false. It destroys each recognised item clone under Chest1,
 * spawns the matching prefab into that slot, and then marks chest slot 0 as empty. Start fetches
 * Inventory and Chest from ScriptObject, and Update lists Chest1's children, so both must run
 * before a click.
 */
using UnityEngine;

public class ReturnSlot1 : MonoBehaviour
{
    /// <summary>
    /// Both components come from the same ScriptObject, and a component that is not found leaves
    /// its field null.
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
        // The list includes Chest1 itself and leaves out inactive children. Only children with the
        // five clone names are acted on.
        ItemsInChest = Chest1.transform.GetComponentsInChildren<Transform>();    
    }

    public void ReturnClick()
    {
        // The loop is bounded by the slot count but also indexes Filled, so Filled needs at least
        // as many entries. For example, Filled = {true, false, false} picks i = 1.
        for (int i = 0; i < inventory.InventorySlots.Length; i++)
        {
            if(inventory.Filled[i] == false)
            {
                // Every matching child is placed into this one slot i. If none matches, Filled[i]
                // stays false, but the chest flag below is still cleared.
                foreach (Transform child in ItemsInChest)
                {
                    if(child.name == "Image Of Item(Clone)")
                    {
                        Destroy(child.gameObject);
                        Instantiate(Item1, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;
                    }

                    if(child.name == "Item2(Clone)")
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

                // This line is reached only after an empty slot is found. When every slot is full,
                // the loop ends without changing the chest or the inventory.
                chest.IsFilled[0] = false;
                return;
            }
        }    
    }
}
