/*
 * Moves the item found under Inventory1 into inventory slot 5 of a shared Inventory component. If
 * that slot is free, the item is simply placed there; otherwise it swaps places with the item
 * found under Inventory2. Update rebuilds child-transform snapshots of both containers every
 * frame, and OnMove reads only those snapshots. Items are recognised by clone name, and each move
 * destroys the old object and instantiates a new prefab copy under the target slot. Start must
 * have run before OnMove so that inventory is set.
 */
using UnityEngine;

public class MoveSlot5Right : MonoBehaviour
{
    /// <summary>
    /// Shared slot state: Filled flags which slots are occupied, and InventorySlots provides the
    /// parent transforms. Start assigns it from ScriptObject.
    /// </summary>
    public Inventory inventory;

    /// <summary>
    /// These prefabs are copied into slots. Item1 pairs with the name Image Of Item(Clone), and
    /// ItemN pairs with ItemN(Clone). Unity names a copy after its prefab plus (Clone), so a
    /// prefab's name decides whether its copies are found on a later move.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    /// <summary>
    /// These are snapshots of the transforms under Inventory1 (source) and Inventory2 (the item
    /// displaced by a swap). They include each container's own transform and leave out inactive
    /// children. Entries with unmatched names are skipped by OnMove.
    /// </summary>
    public Transform[] ItemsInSlot1;
    public Transform[] ItemsInSlot2;
    /// <summary>
    /// Source container whose children are scanned for the item to move.
    /// </summary>
    public GameObject Inventory1;
    /// <summary>
    /// Scanned only when slot 5 is occupied; the item found here is re-created under
    /// InventorySlots[4].
    /// </summary>
    public GameObject Inventory2;

    /// <summary>
    /// Must be assigned, since Start reads the Inventory component from it.
    /// </summary>
    public GameObject ScriptObject;

    // Start is called before the first frame update
    void Start()
    {
        // OnMove uses inventory without a null check, so it depends on this having run.
        inventory = ScriptObject.GetComponent<Inventory>();
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed each frame so that OnMove reflects earlier moves. Destroyed objects vanish at
        // the end of the frame, and copies created in OnMove appear from the next Update onward.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot2 = Inventory2.transform.GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// Example with Filled[5] false and Item2(Clone) under Inventory1: the child is destroyed, a
    /// new Item2 goes under InventorySlots[5], Filled[4] becomes false and Filled[5] becomes true.
    /// With Filled[5] true and Item4(Clone) under Inventory2, both are destroyed: slot 5 gets
    /// Item2, slot 4 gets Item4, and both flags stay true. If no name is recognised, nothing
    /// changes.
    /// </summary>
    public void OnMove()
    {
        // Every entry faces all five name tests as separate ifs. Because the names are distinct,
        // at most one matches per entry, and every recognised child is moved.
        foreach (Transform Item in ItemsInSlot1)
        {
            // Pairs with the Item1 prefab throughout this branch.
            if (Item.name == "Image Of Item(Clone)")
            {
                // The source copy is destroyed up front because both the move and the swap
                // re-create it. Destroy is deferred, so Item is still valid for the rest of the
                // iteration.
                Destroy(Item.gameObject);
                // Free target: index 4's flag is cleared and index 5's is set, so Filled moves
                // with the item.
                if (inventory.Filled[5] == false)
                {
                    // With worldPositionStays false, the copy takes the prefab's local transform
                    // relative to slot 5.
                    Instantiate(Item1, inventory.InventorySlots[5].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[5] = true;
                }
                else if (inventory.Filled[5] == true)
                {
                    // Swap. Every recognised child in the Inventory2 snapshot causes one destroy
                    // and one pair of copies, since the loop does not stop early. Filled is left
                    // alone because both slots stay occupied.
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            // Here slot 4 is instantiated before slot 5, unlike the other
                            // branches. Both copies are Item1, so the result is the same either
                            // way.
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[5].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }
            // Same steps with Item2 as the moved prefab: it goes to slot 5, and the Inventory2
            // child's prefab goes to slot 4.
            if (Item.name == "Item2(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[5] == false)
                {
                    Instantiate(Item2, inventory.InventorySlots[5].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[5] = true;
                }
                else if (inventory.Filled[5] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }
            // Item3 variant; only the prefab placed in slot 5 changes.
            if (Item.name == "Item3(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[5] == false)
                {
                    Instantiate(Item3, inventory.InventorySlots[5].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[5] = true;
                }
                else if (inventory.Filled[5] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        // Example: moving Item3 onto Item4 leaves Item3 in slot 5 and Item4 in
                        // slot 4.
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }
            // Item4 variant, with the same free-or-swap decision on Filled[5].
            if (Item.name == "Item4(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[5] == false)
                {
                    Instantiate(Item4, inventory.InventorySlots[5].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[5] = true;
                }
                else if (inventory.Filled[5] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }
            // Item5 variant; it is the last name tested for each source entry.
            if (Item.name == "Item5(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[5] == false)
                {
                    Instantiate(Item5, inventory.InventorySlots[5].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[5] = true;
                }
                else if (inventory.Filled[5] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            // Both slots receive fresh Item5 copies, and Filled is unchanged.
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[5].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }
        }
    }
}
