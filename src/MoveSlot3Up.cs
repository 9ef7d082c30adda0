/*
 * Moves the item under the Inventory1 object into inventory slot index 0 when OnMove is called.
 * Update snapshots the child transforms of Inventory1 and Inventory3 each frame, and OnMove reads
 * those arrays. An item is identified by its clone name, destroyed, and a fresh copy of the
 * matching prefab is instantiated under the target slot. If Filled[0] is false, the item simply
 * moves and the flags for indices 2 and 0 flip; otherwise the two items are exchanged and both
 * flags stay true.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Shares slot occupancy with other scripts only through the Inventory component; its own fields
/// are inspector references and per-frame snapshots.
/// </summary>
public class MoveSlot3Up : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by the Inventory on ScriptObject. OnMove uses its Filled and
    /// InventorySlots entries at indices 0 and 2.
    /// </summary>
    public Inventory inventory;
    /// <summary>
    /// Prefab used when a clone named "Image Of Item(Clone)" is matched; that name, rather than
    /// "Item1(Clone)", selects it.
    /// </summary>
    public GameObject Item1;
    /// <summary>
    /// Prefabs for the other four names, chosen by matching "Item2(Clone)" through "Item5(Clone)",
    /// the names Unity gives instantiated copies.
    /// </summary>
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    /// <summary>
    /// Active transforms under Inventory1, including Inventory1 itself, rebuilt every frame by
    /// Update.
    /// </summary>
    public Transform[] ItemsInSlot1;
    /// <summary>
    /// Despite its name, this is filled from Inventory3; it is read only when index 0 is occupied,
    /// to find the item sent back to InventorySlots[2].
    /// </summary>
    public Transform[] ItemsInSlot2;
    /// <summary>
    /// Container holding the outgoing item.
    /// </summary>
    public GameObject Inventory1;
    /// <summary>
    /// Container holding the item currently at index 0.
    /// </summary>
    public GameObject Inventory3;
    /// <summary>
    /// Object expected to hold the Inventory component, read once in Start.
    /// </summary>
    public GameObject ScriptObject;
    // Start is called before the first frame update
    void Start()
    {
        // A missing Inventory leaves this null, and OnMove then throws once a matching item
        // reaches the Filled check.
        inventory = ScriptObject.GetComponent<Inventory>();
    }

    /// <summary>
    /// Re-reading every frame keeps the arrays current after earlier moves. OnMove relies on at
    /// least one Update having run, since both arrays start null.
    /// </summary>
    void Update()
    {
        // Without includeInactive, inactive children are not collected and therefore cannot be
        // moved.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot2 = Inventory3.transform.GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// The item is recreated from its prefab rather than reparented, so changes made to the old
    /// instance are dropped. Destroyed objects linger until the end of the frame, so name checks
    /// still work mid-loop. New clones are not in the snapshots until the next Update and are not
    /// revisited here.
    /// </summary>
    public void OnMove()
    {
        // All five names are checked with independent ifs per transform; at most one can match.
        foreach (Transform child in ItemsInSlot1)
        {
            if (child.name == "Image Of Item(Clone)")
            {
                // The source goes first, and the following flag test decides between a move and a
                // swap.
                Destroy(child.gameObject);
                // Example: Filled[0] is false, so a new Item1 is placed under InventorySlots[0],
                // index 2 becomes empty and index 0 filled. Another matching clone in the same
                // pass would then see Filled[0] true and swap instead.
                if (inventory.Filled[0] == false)
                {
                    // With false as the last argument, the clone keeps the prefab's local
                    // transform values relative to the slot.
                    Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                    // Flags are touched only on this path; after a swap both slots are still
                    // occupied, so nothing changes.
                    inventory.Filled[2] = false;
                    inventory.Filled[0] = true;
                }
                else if (inventory.Filled[0] == true)
                {
                    // Swap: the occupant is looked up by name in the Inventory3 snapshot and
                    // destroyed. The moved item goes to InventorySlots[0], and the occupant's
                    // prefab is rebuilt in InventorySlots[2].
                    foreach (Transform f in ItemsInSlot2)
                    {
                        if (f.name == "Image Of Item(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                            // When both items are Item1 clones, each slot receives a new Item1.
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (f.name == "Item2(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (f.name == "Item3(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (f.name == "Item4(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (f.name == "Item5(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item2 case; the structure repeats with Item2 as the outgoing prefab.
            if (child.name == "Item2(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[0] == false)
                {
                    Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[0] = true;
                }
                else if (inventory.Filled[0] == true)
                {
                    // Example: Item2 is leaving and Inventory3 holds "Item5(Clone)". Both are
                    // destroyed, Item2 is created under InventorySlots[0] and Item5 under
                    // InventorySlots[2], and Filled[0] and Filled[2] stay true.
                    foreach (Transform g in ItemsInSlot2)
                    {
                        if (g.name == "Image Of Item(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item2(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item3(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item4(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item5(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item3 case; only the prefab sent to InventorySlots[0] changes.
            if (child.name == "Item3(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[0] == false)
                {
                    Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[0] = true;
                }
                else if (inventory.Filled[0] == true)
                {
                    // The occupant's name selects the prefab returned to InventorySlots[2].
                    foreach (Transform h in ItemsInSlot2)
                    {
                        if (h.name == "Image Of Item(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item2(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item3(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item4(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item5(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item4 case, same move-or-swap logic.
            if (child.name == "Item4(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[0] == false)
                {
                    Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[0] = true;
                }
                else if (inventory.Filled[0] == true)
                {
                    foreach (Transform i in ItemsInSlot2)
                    {
                        if (i.name == "Image Of Item(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item2(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item3(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item4(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item5(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item5 case, the final name tested. Transforms matching none of the five, such as the
            // container itself, are left alone.
            if (child.name == "Item5(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[0] == false)
                {
                    Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[0] = true;
                }
                else if (inventory.Filled[0] == true)
                {
                    // Here Item5 always goes to InventorySlots[0]; only the prefab placed into
                    // InventorySlots[2] differs between branches.
                    foreach (Transform j in ItemsInSlot2)
                    {
                        if (j.name == "Image Of Item(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item2(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item3(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item4(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item5(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
        }
    }
}
