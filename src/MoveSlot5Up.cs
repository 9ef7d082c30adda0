/*
 * Moves an item out of the Inventory1 hierarchy into inventory slot index 2, swapping it with the
 * item under Inventory3 when that slot is already filled. Start fetches the shared Inventory from
 * ScriptObject, Update rebuilds both child-Transform snapshots each frame, and OnMove works from
 * those snapshots, so it sees children as of the last Update. Items are identified only by
 * instance name and are destroyed and recreated from the prefab fields rather than reparented.
 * Filled is written only at indices 2 and 4, and only when the target slot was empty.
 */
using TMPro;
using UnityEngine;

public class MoveSlot5Up : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by the component found on ScriptObject, so a value set here in the
    /// Inspector is overwritten. Filled and InventorySlots are indexed directly at 2 and 4.
    /// </summary>
    public Inventory inventory;
    /// <summary>
    /// Prefabs that OnMove recreates. Unity names an instance after its source with "(Clone)"
    /// appended, so the name tests in OnMove only match if these prefabs are named "Image Of Item"
    /// and "Item2" to "Item5".
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    /// <summary>
    /// Filled by Update. GetComponentsInChildren also returns the root's own Transform and skips
    /// inactive children, so the parent's own name is tested too and hidden items are not.
    /// </summary>
    public Transform[] ItemsInSlot1;
    public Transform[] ItemsInSlot4;
    /// <summary>
    /// The code treats this as the object of slot index 4: taking an item out of it clears
    /// Filled[4], and a swap puts the other item into InventorySlots[4].
    /// </summary>
    public GameObject Inventory1;
    /// <summary>
    /// Read only in the swap branch. Its item is recreated in InventorySlots[4] while the moved
    /// item takes index 2, so it plays the part of slot index 2.
    /// </summary>
    public GameObject Inventory3;

    /// <summary>
    /// Must hold an Inventory component by the time Start runs.
    /// </summary>
    public GameObject ScriptObject;
    private void Start()
    {
        inventory = ScriptObject.GetComponent<Inventory>();
    }
    void Update()
    {
        // Rebuilt every frame because OnMove destroys and creates children. Destroy is deferred to
        // the end of the frame, so a removed item can still show up in these arrays for one more
        // Update.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot4 = Inventory3.transform.GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// Each Transform under Inventory1 with a recognised name is destroyed and its prefab recreated
    /// in slot index 2. This happens directly when Filled[2] is false, or as one half of a swap
    /// with Inventory3's item otherwise. The five name tests are separate ifs, but any one name
    /// matches at most one of them.
    /// </summary>
    public void OnMove()
    {
        foreach (Transform item1 in ItemsInSlot1)
        {                      //Item 1
            if (item1.name == "Image Of Item(Clone)")            //Item1 = "Image Of Item(Clone)"     Item2 = "Item2(Clone)"  etc
            {
                // The old object is removed rather than moved. The item in slot 2 is a new
                // instance of the prefab, so nothing set on the old instance carries over.
                Destroy(item1.gameObject);

                // Empty target: Filled[2]=false, Filled[4]=true becomes Filled[2]=true,
                // Filled[4]=false, marking the item's old slot free.
                if (inventory.Filled[2] == false)
                {
                    // With worldPositionStays false, the clone keeps the prefab's local position,
                    // rotation and scale under the slot, so it sits in the slot's layout.
                    Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[2] = true;
                }


                else if (inventory.Filled[2] == true)
                {
                    // Occupied target: every recognised item under Inventory3 is destroyed, and
                    // for each one the moved item is created in slot 2 and the found item in slot
                    // 4. Filled is left alone because both slots stay occupied. Example:
                    // Inventory3 holds an Item3 clone, so slot 2 gets Item1 and slot 4 gets Item3.
                    foreach (Transform item4 in ItemsInSlot4)
                    {
                        if (item4.name == "Image Of Item(Clone)")    //Item 1
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            // Both sides are Item1, so the swap only replaces the two instances
                            // with fresh ones.
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item2(Clone)")    //Item 2
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item3(Clone)")    //Item 3
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item4(Clone)")    //Item 4
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item5(Clone)")    //Item 5
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }

            }

            // Item2 case, with the same shape as the Item1 block. With slot 2 empty, an Item2
            // clone leaves Inventory1 and a new Item2 appears in InventorySlots[2].
            if (item1.name == "Item2(Clone)")
            {
                Destroy(item1.gameObject);

                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[2] = true;
                }


                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform item4 in ItemsInSlot4)
                    {
                        if (item4.name == "Image Of Item(Clone)")    //Item 1
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            // Example: Item2 moving onto an "Image Of Item(Clone)" leaves Item2 in
                            // slot 2 and Item1 in slot 4.
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item2(Clone)")    //Item 2
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item3(Clone)")    //Item 3
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item4(Clone)")    //Item 4
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item5(Clone)")    //Item 5
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }

            // Item3 case. Only the prefab placed in slot 2 differs from the blocks above.
            if (item1.name == "Item3(Clone)")
            {
                Destroy(item1.gameObject);

                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[2] = true;
                }


                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform item4 in ItemsInSlot4)
                    {
                        if (item4.name == "Image Of Item(Clone)")    //Item 1
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item2(Clone)")    //Item 2
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item3(Clone)")    //Item 3
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            // The same item is on both sides, so slot 2 and slot 4 each get a
                            // fresh Item3.
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item4(Clone)")    //Item 4
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item5(Clone)")    //Item 5
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }

            // Item4 case. As in the other blocks, Filled changes only on the empty-target path.
            if (item1.name == "Item4(Clone)")
            {
                Destroy(item1.gameObject);

                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[2] = true;
                }


                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform item4 in ItemsInSlot4)
                    {
                        if (item4.name == "Image Of Item(Clone)")    //Item 1
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item2(Clone)")    //Item 2
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item3(Clone)")    //Item 3
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item4(Clone)")    //Item 4
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item5(Clone)")    //Item 5
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }

            // Item5 case, the last recognised name. A child with any other name is skipped without
            // change.
            if (item1.name == "Item5(Clone)")
            {
                Destroy(item1.gameObject);

                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[4] = false;
                    inventory.Filled[2] = true;
                }


                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform item4 in ItemsInSlot4)
                    {
                        if (item4.name == "Image Of Item(Clone)")    //Item 1
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item2(Clone)")    //Item 2
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item3(Clone)")    //Item 3
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item4(Clone)")    //Item 4
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                        }
                        if (item4.name == "Item5(Clone)")    //Item 5
                        {
                            Destroy(item4.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            // Item5 onto Item5 gives two fresh Item5 instances, one per slot, and
                            // leaves Filled at 2 and 4 as it was.
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                        }
                    }
                }
            }
        }
    }
}
