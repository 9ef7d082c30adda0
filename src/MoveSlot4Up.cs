/*
 * Moves the item found under Inventory1 into inventory slot 1 of a shared Inventory component. If
 * that slot is free, the item is simply placed there; otherwise it swaps places with the item
 * found under Inventory3. Update rebuilds two snapshots of child transforms every frame, and
 * OnMove works only from those snapshots. Items are told apart purely by their clone names. A move
 * destroys the old GameObject and instantiates a fresh prefab copy under the target slot's
 * transform. Start must have run first, so that the inventory reference is set before OnMove is
 * called.
 */
using UnityEngine;

public class MoveSlot4Up : MonoBehaviour
{
    /// <summary>
    /// Shared state that OnMove reads and writes: Filled marks which slots hold an item, and
    /// InventorySlots supplies the parent transforms for new copies. Start overwrites whatever is
    /// assigned here with the component found on ScriptObject.
    /// </summary>
    public Inventory inventory;

    /// <summary>
    /// These prefabs are copied into slots. Item1 pairs with children named Image Of Item(Clone),
    /// and Item2 to Item5 pair with ItemN(Clone). Unity names an instantiated copy after its prefab
    /// with (Clone) appended, so a prefab's own name decides whether a later move can recognise its
    /// copies.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    /// <summary>
    /// These are snapshots of the transforms under Inventory1 (the item being moved) and Inventory3
    /// (the item it may be swapped with), rebuilt by Update. GetComponentsInChildren also returns
    /// the parent's own transform and leaves out inactive children. OnMove ignores any entry whose
    /// name matches none of the five item names.
    /// </summary>
    public Transform[] ItemsInSlot1;
    public Transform[] ItemsInSlot2;
    /// <summary>
    /// Source container; its children are scanned for the item to move.
    /// </summary>
    public GameObject Inventory1;
    /// <summary>
    /// Searched only when slot 1 is already filled; the item found here is re-created under
    /// InventorySlots[3].
    /// </summary>
    public GameObject Inventory3;

    /// <summary>
    /// Must be assigned, because Start reads the Inventory component from it.
    /// </summary>
    public GameObject ScriptObject;

    // Start is called before the first frame update
    void Start()
    {
        // OnMove dereferences inventory without a check, so it depends on this having run.
        inventory = ScriptObject.GetComponent<Inventory>();
    }

    // Update is called once per frame
    void Update()
    {
        // The snapshots are rebuilt every frame, so OnMove sees the results of earlier moves.
        // Objects passed to Destroy disappear at the end of the frame, and new copies made in
        // OnMove show up only from the next Update onward.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot2 = Inventory3.transform.GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// Example with Filled[1] false and Item3(Clone) under Inventory1: that child is destroyed, a
    /// new Item3 is parented to InventorySlots[1], Filled[3] becomes false and Filled[1] becomes
    /// true. With Filled[1] true and Item2(Clone) under Inventory3, both old copies are destroyed:
    /// slot 1 gets Item3, slot 3 gets Item2, and both flags stay true. If the source holds nothing
    /// recognised, nothing changes.
    /// </summary>
    public void OnMove()
    {
        // Each entry is tested against all five names with separate ifs. The names differ, so at
        // most one branch runs per entry, but every recognised child in the snapshot gets moved.
        foreach (Transform Item in ItemsInSlot1)
        {
            // This name pairs with the Item1 prefab in every branch below.
            if (Item.name == "Image Of Item(Clone)")
            {
                // Destroy is deferred to the end of the frame, so Item stays readable for the rest
                // of this iteration. The source copy is removed before the Filled check because
                // both outcomes re-create the item elsewhere.
                Destroy(Item.gameObject);
                // Free target means a plain move: index 3's flag is cleared and index 1's is set,
                // so Filled keeps one true entry for the single item that moved.
                if (inventory.Filled[1] == false)
                {
                    // With worldPositionStays false, the prefab's local position, rotation and
                    // scale are taken relative to the slot, so the copy sits in the slot's own
                    // layout.
                    Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[1] = true;
                }
                else if (inventory.Filled[1] == true)
                {
                    // Occupied target means a swap. The whole Inventory3 snapshot is scanned
                    // without stopping, so each recognised child there causes one destroy and one
                    // pair of new copies. Filled is not touched because both slots end up
                    // occupied.
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            // When both sides are Item1, the visible result matches the starting
                            // state, but both objects are newly created.
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
            }
            // Same steps as the Item1 branch, with Item2 as the moved prefab. The inner loop puts
            // Item2 in slot 1 and whichever prefab matches the Inventory3 child in slot 3.
            if (Item.name == "Item2(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[1] == false)
                {
                    Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[1] = true;
                }
                else if (inventory.Filled[1] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
            }
            // Item3 variant; only the prefab placed in slot 1 differs.
            if (Item.name == "Item3(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[1] == false)
                {
                    Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[1] = true;
                }
                else if (inventory.Filled[1] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }
                        // Example: moving Item3 onto Item4 destroys both clones and leaves Item3
                        // in slot 1 and Item4 in slot 3.
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
            }
            // Item4 variant, following the same free-or-swap decision on Filled[1].
            if (Item.name == "Item4(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[1] == false)
                {
                    Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[1] = true;
                }
                else if (inventory.Filled[1] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
            }
            // Item5 variant; it is the last name checked for each source entry.
            if (Item.name == "Item5(Clone)")
            {
                Destroy(Item.gameObject);
                if (inventory.Filled[1] == false)
                {
                    Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[1] = true;
                }
                else if (inventory.Filled[1] == true)
                {
                    foreach (Transform Other in ItemsInSlot2)
                    {
                        if (Other.name == "Image Of Item(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item2(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item3(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item4(Clone)")
                        {
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }
                        if (Other.name == "Item5(Clone)")
                        {
                            // A self-swap: both slots receive fresh Item5 copies and Filled stays
                            // unchanged.
                            Destroy(Other.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
            }
        }
    }
}
