/*
 * Moves the item in the first inventory slot one place to the right. Update rebuilds lists of
 * everything under Inventory1 and Inventory2 each frame, and OnMove reads those lists to find
 * which item prefab sits in each slot by its clone name. If the second slot is empty, the item is
 * respawned there and the Filled flags are updated. If the second slot is occupied, both items are
 * destroyed and respawned in swapped positions. Start must run first so that inventory is set, and
 * Update must run at least once before OnMove so that the lists exist.
 */
using UnityEngine;

public class MoveSlotOneRight : MonoBehaviour
{
    /// <summary>
    /// OnMove reads and writes Filled and InventorySlots on this component. Start fetches it from
    /// ScriptObject, so any value set in the Inspector is replaced.
    /// </summary>
    public Inventory inventory;

    /// <summary>
    /// These are the prefabs spawned into slots. OnMove pairs Item1 with the clone name "Image Of
    /// Item(Clone)" and pairs Item2 to Item5 with "Item2(Clone)" to "Item5(Clone)", the names Unity
    /// gives to instantiated copies.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    /// <summary>
    /// These arrays hold every transform under Inventory1 and Inventory2 and are rebuilt every
    /// frame. Each array also contains the parent transform itself, whose name matches none of the
    /// item names, so OnMove skips it.
    /// </summary>
    public Transform[] ItemsInSlot1;
    public Transform[] ItemsInSlot2;
    /// <summary>
    /// Items are only read from Inventory1 and Inventory2, while new items are spawned under
    /// inventory.InventorySlots[0] and [1]. A move lands where it was read only if these refer to
    /// the same slot objects in the same order.
    /// </summary>
    public GameObject Inventory1;
    public GameObject Inventory2;

    public GameObject ScriptObject;

    void Start()
    {
        // GetComponent returns null if ScriptObject has no Inventory, and OnMove would then fail
        // on its first use of inventory.
        inventory = ScriptObject.GetComponent<Inventory>();
    }
    /// <summary>
    /// Refreshing every frame keeps the arrays in step with items that any script adds or destroys.
    /// Destroy takes effect at the end of the frame, so an item destroyed by OnMove drops out of
    /// the arrays on the next Update.
    /// </summary>
    void Update()
    {
        // With the default arguments, inactive children are left out, so OnMove cannot find an
        // item whose object is hidden.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot2 = Inventory2.transform.GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// Each child of the first slot is tested against all five names as separate ifs. A name can
    /// match only one test, so each child takes at most one branch.
    /// </summary>
    public void OnMove()
    {
        foreach (Transform child in ItemsInSlot1)
        {
            if(child.name == "Image Of Item(Clone)")
            {
                // Destroy is deferred to the end of the frame, so child stays readable for the
                // rest of this call.
                Destroy(child.gameObject);
                
                // If the target slot is empty, the item simply moves. For example, if slot 0 holds
                // Image Of Item(Clone) and Filled[1] is false, the clone is destroyed, a new Item1
                // is spawned under slot 1, and the flags become Filled[0] false and Filled[1]
                // true.
                if(!inventory.Filled[1])
                {
                    // Passing false keeps the prefab's local position, rotation and scale under
                    // the new parent instead of its world placement.
                    Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[1] = true;
                }
                else if(inventory.Filled[1])
                {
                    // If the target slot is occupied, the two items swap. The slot 1 item is
                    // destroyed, Item1 goes to slot 1, and a fresh copy of the old slot 1 item
                    // goes to slot 0. Both slots stay occupied, so Filled is not changed here.
                    foreach (Transform children in ItemsInSlot2)
                    {
                        if(children.name == "Image Of Item(Clone)")
                        {
                            Destroy(children.gameObject);

                            // Both spawns sit inside a name match, so nothing is spawned here if
                            // no child of Inventory2 carries a known item name.
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }

                        // For example, if slot 0 held Image Of Item(Clone) and slot 1 held
                        // Item2(Clone), slot 1 ends with a new Item1 and slot 0 with a new Item2.
                        if(children.name == "Item2(Clone)")
                        {
                            Destroy(children.gameObject);
                            
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }

                        if (children.name == "Item3(Clone)")
                        {
                            Destroy(children.gameObject);
                            
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }

                        if (children.name == "Item4(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }

                        if (children.name == "Item5(Clone)")
                        {
                            Destroy(children.gameObject);
                            
                            Instantiate(Item1, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
                

            }
            
            // This branch performs the same move as the Item1 branch with Item2 as the travelling
            // item. The remaining branches differ only in which prefab goes to slot 1.
            if(child.name == "Item2(Clone)")
            {
                Destroy(child.gameObject);

                if (!inventory.Filled[1])
                {
                    Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[1] = true;
                }
                else if(inventory.Filled[1])
                {
                    foreach (Transform children in ItemsInSlot2)
                    {
                        if(children.name == "Image Of Item(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item2(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            // When both slots hold the same item, both are still destroyed and
                            // respawned, which gives two fresh Item2 clones.
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }

                        if (children.name == "Item3(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }

                        if (children.name == "Item4(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }

                        if (children.name == "Item5(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item2, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }

            // For Item3, the travelling item goes to slot 1 and the matched slot 1 item is
            // respawned in slot 0.
            if(child.name == "Item3(Clone)")
            {
                Destroy(child.gameObject);
                if (!inventory.Filled[1])
                {
                    Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[1] = true;
                }
                else if(inventory.Filled[1])
                {
                    foreach(Transform children in ItemsInSlot2)
                    {
                        if(children.name == "Image Of Item(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item2(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item3(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item4(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item5(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item3, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }

            // For Item4, the item moves to slot 1 if Filled[1] is false; otherwise it swaps with
            // whatever the slot 1 children name.
            if(child.name == "Item4(Clone)")
            {
                Destroy(child.gameObject);
                if (!inventory.Filled[1])
                {
                    Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[1] = true;
                }
                else if(inventory.Filled[1])
                {
                    foreach(Transform children in ItemsInSlot2)
                    {
                        if(children.name == "Image Of Item(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item2(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item3(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item4(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item5(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item4, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }

            // Item5 is the last name checked. As in the other branches, child was already
            // destroyed before the swap.
            if(child.name == "Item5(Clone)")
            {
                Destroy(child.gameObject);
                if (!inventory.Filled[1])
                {
                    Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[1] = true;
                }
                else if(inventory.Filled[1])
                {
                    // These lists are the snapshots from the last Update, so items spawned earlier
                    // in this same call are not in them.
                    foreach(Transform children in ItemsInSlot2)
                    {
                        if(children.name == "Image Of Item(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item2(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item3(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item4(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }

                        if(children.name == "Item5(Clone)")
                        {
                            Destroy(children.gameObject);

                            Instantiate(Item5, inventory.InventorySlots[1].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }
        }      
    }
}
