/*
 * Moves the item under Inventory1 into InventorySlots[3], or swaps the two when that slot is
 * already occupied. Update refreshes cached lists of the Transforms under Inventory1 and
 * Inventory3 each frame. OnMove walks those lists, recognises items by their clone names, destroys
 * the matched objects and instantiates fresh prefab copies under InventorySlots[3] and
 * InventorySlots[1]. Only Filled[1] and Filled[3] are updated, so Inventory1 and Inventory3 are
 * expected to be the objects at those two slots.
 */
using UnityEngine;

public class MoveSlot2Down : MonoBehaviour
{
    
    public Inventory inventory;
    /// <summary>
    /// These are the prefabs used to rebuild items: a child named "Image Of Item(Clone)" is rebuilt
    /// from Item1, and each "ItemN(Clone)" from ItemN.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    
    /// <summary>
    /// Besides its descendants, each array also contains the root's own Transform; only entries
    /// whose names match an item are acted on.
    /// </summary>
    public Transform[] ItemsInSlot1;
    public Transform[] ItemsInSlot2;
    
    public GameObject Inventory1;
    public GameObject Inventory3;
    
    public GameObject ScriptObject;
    
    
    
    
    // Start is called before the first frame update
    void Start()
    {
        // ScriptObject must carry the Inventory whose Filled and InventorySlots arrays OnMove
        // indexes at 1 and 3, so both need at least four entries.
        inventory = ScriptObject.GetComponent<Inventory>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-read every frame so OnMove sees items added or removed by purchases or an earlier
        // move; inactive children are left out by default.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot2 = Inventory3.transform.GetComponentsInChildren<Transform>();
    }
    
    public void OnMove()
    {
        // The arrays are a snapshot and Destroy takes effect at the end of the frame, so copies
        // instantiated during this call are never visited by these loops.
        foreach (Transform child in ItemsInSlot1)
        {
            // Unity names an instantiated copy after its prefab plus "(Clone)", so matching is by
            // exact name; the five checks are separate ifs, but a name fits at most one.
            if (child.name == "Image Of Item(Clone)")
            {
                Destroy(child.gameObject);
                // Empty target: with Filled[1] true and Filled[3] false, for example, the item is
                // rebuilt under slot 3 and the flags become false and true.
                if (!inventory.Filled[3])
                {
                    // Passing false keeps the prefab's local position, so the copy sits inside the
                    // slot the same way a bought item does.
                    Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[1] = false;
                    inventory.Filled[3] = true;

                }
                else if (inventory.Filled[3])
                {
                    // Occupied target: every recognised item under Inventory3 is destroyed, the
                    // moved item is rebuilt in slot 3 and the displaced one in slot 1. Filled is
                    // left alone because both slots stay full.
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            // Item1 moving onto Item1 still destroys both originals and makes one
                            // fresh copy per slot.
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                           
                        }

                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            // An Item2 in slot 3 swaps with the moved Item1: Item1 goes to slot 3
                            // and Item2 to slot 1.
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                        }

                        // The loop does not stop after a match, so every recognised item under
                        // Inventory3 gets its own destroy and pair of copies.
                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                        }
                    

                    }

                }
            }
            
            // This is the same sequence for an Item2 copy; the prefab placed in slot 3 is Item2 in
            // every case below.
            if (child.name == "Item2(Clone)")
            {
                Destroy(child.gameObject);
                if (!inventory.Filled[3])
                {
                    Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                    // Filled[1] is cleared only on this path; a swap leaves both flags set.
                    inventory.Filled[1] = false;
                    inventory.Filled[3] = true;

                }
                else if (inventory.Filled[3])
                {
                    // For example, an Item2 moving onto an Item4 leaves Item2 under slot 3 and a
                    // new Item4 under slot 1.
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                           
                        }

                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                        }
                    

                    }

                }
            }
            // Item3 path: with slot 3 free, the source copy is destroyed, a new Item3 appears in
            // slot 3 and slot 1 is marked free.
            if (child.name == "Item3(Clone)")
            {
                Destroy(child.gameObject);
                if (!inventory.Filled[3])
                {
                    Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[1] = false;
                    inventory.Filled[3] = true;

                }
                else if (inventory.Filled[3])
                {
                    // Swap for Item3: whatever was in slot 3 is rebuilt in slot 1 from its own
                    // prefab, with Item1 used to rebuild an "Image Of Item(Clone)".
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                           
                        }

                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                        }
                    

                    }

                }
            }
            // The Item4 path follows the same two cases; the destroy comes before the Filled[3]
            // check, so the source slot is emptied either way.
            if (child.name == "Item4(Clone)")
            {
                Destroy(child.gameObject);
                if (!inventory.Filled[3])
                {
                    Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[1] = false;
                    inventory.Filled[3] = true;

                }
                else if (inventory.Filled[3])
                {
                    // Item4 onto Item4 leaves a fresh Item4 in each slot: the same layout as
                    // before, but with new objects.
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                           
                        }

                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                        }
                    

                    }

                }
            }
            // This is the last case, Item5; since the checks are separate ifs, a source child
            // matching none of the five names is skipped untouched.
            if (child.name == "Item5(Clone)")
            {
                Destroy(child.gameObject);
                if (!inventory.Filled[3])
                {
                    // For example, an Item5 alone in slot 1 with slot 3 empty ends with Item5 in
                    // slot 3, Filled[1] false and Filled[3] true.
                    Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                    inventory.Filled[1] = false;
                    inventory.Filled[3] = true;

                }
                else if (inventory.Filled[3])
                {
                    // Item5 moving onto an occupied slot 3 sends the occupant back to slot 1 as a
                    // new copy of its prefab.
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                           
                        }

                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                        }

                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                        }

                        // Item5 onto Item5 destroys both and rebuilds one Item5 in each slot.
                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                        }
                    

                    }

                }
            }
            
        }
    }
}
