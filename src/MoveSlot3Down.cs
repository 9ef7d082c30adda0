/*
 * Moves an item out of the Transforms under Inventory1 and recreates it under
 * inventory.InventorySlots[4], swapping with the item under Inventory3 when Filled[4] marks index
 * 4 as taken. Start looks up the shared Inventory on ScriptObject, Update refreshes the two
 * Transform snapshots every frame, and OnMove reads only those snapshots. A moved item is
 * identified by its exact "(Clone)" name, destroyed, and rebuilt from the matching prefab field
 * under the target slot. Filled is written on the shared Inventory, marking index 2 empty and
 * index 4 filled after a plain move.
 */
using UnityEngine;
using TMPro;

public class MoveSlot3Down : MonoBehaviour
{
    /// <summary>
    /// Source of the Filled flags and InventorySlots parents, both indexed by slot. Start replaces
    /// any Inspector value with the Inventory component on ScriptObject.
    /// </summary>
    public Inventory inventory;
    /// <summary>
    /// Prefabs for the five item kinds. "Image Of Item(Clone)" maps to Item1, and "Item2(Clone)"
    /// through "Item5(Clone)" map to Item2 through Item5. The same mapping decides both which
    /// object is removed and which prefab replaces it.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    /// <summary>
    /// Every Transform under Inventory1, including Inventory1 itself, because
    /// GetComponentsInChildren returns the root plus all descendants at any depth. Refreshed by
    /// Update.
    /// </summary>
    public Transform[] ItemsInSlot1;
    /// <summary>
    /// Holds the Transforms under Inventory3, not Inventory2. It is searched only when index 4 is
    /// already filled.
    /// </summary>
    public Transform[] ItemsInSlot2;
    public GameObject Inventory1;
    public GameObject Inventory3;
    /// <summary>
    /// Must carry an Inventory component; it is read once in Start.
    /// </summary>
    public GameObject ScriptObject;
    private void Start()
    {
        // GetComponent returns null when ScriptObject has no Inventory, and OnMove then throws a
        // NullReferenceException at its first Filled access.
        inventory = ScriptObject.GetComponent<Inventory>();
    }
    private void Update()
    {
        // Taken fresh each frame. Instances created inside OnMove are absent from these arrays
        // until the next Update. Destroyed ones stay listed for the rest of the frame, since Unity
        // completes Destroy later in the frame.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        ItemsInSlot2 = Inventory3.transform.GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// Moves the item under Inventory1 to index 4. Each snapshot Transform is matched by name; a
    /// match is destroyed, then Filled[4] selects a plain move or a swap. Example: Filled[4] false
    /// and "Item2(Clone)" under Inventory1 gives a new Item2 under InventorySlots[4], with
    /// Filled[2] set false and Filled[4] set true. Nothing in this class calls OnMove.
    /// </summary>
    public void OnMove()
    {
        // A name can equal only one of the five strings, so the separate ifs run at most one block
        // per Transform. Every matching Transform is processed, so several clones under Inventory1
        // would all be moved.
        foreach (Transform Child in ItemsInSlot1)
        {
            if (Child.name == "Image Of Item(Clone)")
            {
                Destroy(Child.gameObject);
                // Target empty: rebuild the kind under index 4 and mark index 2 empty and index 4
                // filled. No other branch changes Filled.
                if (inventory.Filled[4] == false)
                {
                    // With instantiateInWorldSpace false, the prefab's position is taken relative
                    // to the slot's Transform.
                    Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[4] = true;
                }
                else if (inventory.Filled[4] == true)
                {
                    // Target filled: swap with the item under Inventory3. The moved kind goes
                    // under InventorySlots[4] and the found kind under InventorySlots[2], and both
                    // flags keep their values. If no Transform under Inventory3 carries one of the
                    // five names, this branch creates nothing. Instances made here are not in the
                    // snapshot, so the loop does not meet them again.
                    foreach (Transform Child2 in ItemsInSlot2)
                    {
                        if (Child2.name == "Image Of Item(Clone)")
                        {
                            // The old object is destroyed rather than moved, so only the prefab's
                            // own state appears in the new instance.
                            Destroy(Child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                            // Example: Item1 onto an Item1 ends with a new Item1 under
                            // InventorySlots[4] and another under InventorySlots[2].
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item2(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item3(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item4(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item5(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Same move or swap for "Item2(Clone)", rebuilt from Item2 under index 4.
            if (Child.name == "Item2(Clone)")
            {
                Destroy(Child.gameObject);
                if (inventory.Filled[4] == false)
                {
                    Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[4] = true;
                }
                else if (inventory.Filled[4] == true)
                {
                    // Each pair places Item2 under InventorySlots[4] and the kind found under
                    // Inventory3 under InventorySlots[2].
                    foreach (Transform Child2 in ItemsInSlot2)
                    {
                        if (Child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item2(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item3(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item4(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item5(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Same handling for "Item3(Clone)", rebuilt from Item3.
            if (Child.name == "Item3(Clone)")
            {
                Destroy(Child.gameObject);
                if (inventory.Filled[4] == false)
                {
                    Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[4] = true;
                }
                else if (inventory.Filled[4] == true)
                {
                    foreach (Transform Child2 in ItemsInSlot2)
                    {
                        if (Child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item2(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item3(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item4(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item5(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Same handling for "Item4(Clone)", rebuilt from Item4.
            if (Child.name == "Item4(Clone)")
            {
                Destroy(Child.gameObject);
                if (inventory.Filled[4] == false)
                {
                    Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[4] = true;
                }
                else if (inventory.Filled[4] == true)
                {
                    foreach (Transform Child2 in ItemsInSlot2)
                    {
                        if (Child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item2(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item3(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item4(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item5(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
            // Same handling for "Item5(Clone)", rebuilt from Item5.
            if (Child.name == "Item5(Clone)")
            {
                Destroy(Child.gameObject);
                if (inventory.Filled[4] == false)
                {
                    Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                    inventory.Filled[2] = false;
                    inventory.Filled[4] = true;
                }
                else if (inventory.Filled[4] == true)
                {
                    foreach (Transform Child2 in ItemsInSlot2)
                    {
                        if (Child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item2(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item3(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                        }
                        if (Child2.name == "Item4(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                        }
                        // Example: Item5 onto an Item5 removes the one under Inventory3 and leaves
                        // a fresh Item5 under each of InventorySlots[4] and InventorySlots[2].
                        if (Child2.name == "Item5(Clone)")
                        {
                            Destroy(Child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[4].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                        }
                    }
                }
            }
        }
    }
}
