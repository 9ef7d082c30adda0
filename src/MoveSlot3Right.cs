/*
 * Moves the item under the Inventory1 object into inventory slot index 3 when OnMove is called.
 * Update re-reads the child transforms of Inventory1 and Inventory2 every frame, and OnMove works
 * from those snapshots. Items are recognised only by their clone name. The matched object is
 * destroyed and a fresh copy of the corresponding prefab is instantiated under the destination
 * slot. If Filled[3] is false, the item simply moves and the flags for indices 2 and 3 flip;
 * otherwise the two items trade places and both flags stay true.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Keeps no game state of its own beyond inspector references and the two per-frame snapshots; slot
/// occupancy is shared through the Inventory component.
/// </summary>
public class MoveSlot3Right : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start by the Inventory found on ScriptObject, so an inspector value here does
    /// not survive. OnMove reads and writes its Filled flags and InventorySlots array at indices 2
    /// and 3.
    /// </summary>
    public Inventory inventory;
    /// <summary>
    /// Prefab recreated when a clone named "Image Of Item(Clone)" is found; that name, not
    /// "Item1(Clone)", is what selects this prefab.
    /// </summary>
    public GameObject Item1;
    /// <summary>
    /// Prefabs for the remaining cases: a child named "Item3(Clone)" selects Item3, and so on. This
    /// relies on Unity appending "(Clone)" to the names of instantiated objects.
    /// </summary>
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    /// <summary>
    /// Snapshot of Inventory1 and its active descendants, rebuilt each frame. It also contains
    /// Inventory1's own transform, which the name checks pass over unless its name equals one of
    /// the clone names.
    /// </summary>
    public Transform[] ItemsInSlot1;
    /// <summary>
    /// Snapshot of Inventory2, consulted only when index 3 is already filled; its matching child is
    /// treated as the occupant that goes back into InventorySlots[2].
    /// </summary>
    public Transform[] ItemsInSlot2;
    /// <summary>
    /// Container whose children hold the item being moved out.
    /// </summary>
    public GameObject Inventory1;
    /// <summary>
    /// Container whose children hold the item currently in the destination.
    /// </summary>
    public GameObject Inventory2;
    /// <summary>
    /// Must carry the Inventory component; it is read once, in Start.
    /// </summary>
    public GameObject ScriptObject;
    // Start is called before the first frame update
    void Start()
    {
        // GetComponent returns null if ScriptObject has no Inventory, and OnMove then throws as
        // soon as a matching item reaches the Filled access.
        inventory = ScriptObject.GetComponent<Inventory>();
    }

    /// <summary>
    /// Refreshing every frame keeps the arrays in step with objects created or destroyed by earlier
    /// OnMove calls. OnMove needs Update to have run at least once, because the arrays start out
    /// null.
    /// </summary>
    void Update()
    {
        // includeInactive is not passed, so inactive children are left out and can never be moved.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot2 = Inventory2.transform.GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// The moved item is never reparented; it is destroyed and rebuilt from its prefab, so
    /// per-instance changes on it are lost. Destroy is deferred to the end of the frame, so names
    /// still read correctly during this call. Clones created here are absent from the snapshots
    /// until the next Update, so this loop never revisits them.
    /// </summary>
    public void OnMove()
    {
        // Each transform is tested against all five names with separate ifs; one object can match
        // at most one name.
        foreach (Transform child in ItemsInSlot1)
        {
            if (child.name == "Image Of Item(Clone)")
            {
                // The source is removed before the Filled check, which then chooses between a
                // plain move and a swap.
                Destroy(child.gameObject);
                // Example: Filled[3] is false and Inventory1 holds this clone, so a new Item1
                // appears under InventorySlots[3], index 2 is marked empty and index 3 filled. A
                // second matching clone later in the same loop would find Filled[3] already true
                // and take the swap branch.
                if (inventory.Filled[3] == false)
                {
                    // Passing false keeps the prefab's local position, rotation and scale relative
                    // to the slot rather than its world placement.
                    Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                    // Flags change only on this path; the swap path leaves them alone because both
                    // slots stay occupied.
                    inventory.Filled[2] = false;
                    inventory.Filled[3] = true;
                }
                else if (inventory.Filled[3] == true)
                {
                    // Swap: the destination's occupant is found by name in the Inventory2 snapshot
                    // and destroyed. The moved item goes to InventorySlots[3], and the occupant's
                    // prefab is recreated in InventorySlots[2].
                    foreach (Transform f in ItemsInSlot2)
                    {
                        if (f.name == "Image Of Item(Clone)")
                        {
                            Destroy(f.gameObject);
                            // Both slots end up holding Item1 copies here, because the occupant
                            // was also an Item1 clone.
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }
                        if (f.name == "Item2(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (f.name == "Item3(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (f.name == "Item4(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (f.name == "Item5(Clone)")
                        {
                            Destroy(f.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item2 case, shaped like the one above with Item2 as the outgoing prefab.
            if (child.name == "Item2(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[3] == false)
                {
                    Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[3] = true;
                }
                else if (inventory.Filled[3] == true)
                {
                    // Example: Item2 is leaving and Inventory2 holds an "Item4(Clone)". Both
                    // clones are destroyed, Item2 is created under InventorySlots[3] and Item4
                    // under InventorySlots[2], and Filled[2] and Filled[3] remain true.
                    foreach (Transform g in ItemsInSlot2)
                    {
                        if (g.name == "Image Of Item(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item2(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item3(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item4(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (g.name == "Item5(Clone)")
                        {
                            Destroy(g.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item3 case; only the prefab placed into InventorySlots[3] differs from the blocks
            // above.
            if (child.name == "Item3(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[3] == false)
                {
                    Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[3] = true;
                }
                else if (inventory.Filled[3] == true)
                {
                    // The inner name checks choose which prefab returns to InventorySlots[2].
                    foreach (Transform h in ItemsInSlot2)
                    {
                        if (h.name == "Image Of Item(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item2(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item3(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item4(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (h.name == "Item5(Clone)")
                        {
                            Destroy(h.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item4 case, following the same move-or-swap pattern.
            if (child.name == "Item4(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[3] == false)
                {
                    Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[3] = true;
                }
                else if (inventory.Filled[3] == true)
                {
                    foreach (Transform i in ItemsInSlot2)
                    {
                        if (i.name == "Image Of Item(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item2(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item3(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item4(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (i.name == "Item5(Clone)")
                        {
                            Destroy(i.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Item5 case, the last name tested. A transform matching none of the five names, such
            // as the container itself, passes through untouched.
            if (child.name == "Item5(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[3] == false)
                {
                    Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[3] = true;
                }
                else if (inventory.Filled[3] == true)
                {
                    // The outgoing prefab is fixed to Item5 in every branch here, and only the
                    // prefab sent to InventorySlots[2] varies.
                    foreach (Transform j in ItemsInSlot2)
                    {
                        if (j.name == "Image Of Item(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item2(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item3(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item4(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (j.name == "Item5(Clone)")
                        {
                            Destroy(j.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
        }
    }
}
