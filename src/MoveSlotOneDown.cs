/*
 * Moves an item from the container Inventory1 into slot 2 of a shared Inventory, or exchanges it
 * with the item slot 2 already shows. Update refreshes child-transform snapshots of Inventory1 and
 * Inventory3 each frame. OnMove walks the first snapshot, recognises items by their "(Clone)"
 * names, destroys them and rebuilds them from prefabs. When Filled[2] is false the item lands
 * under InventorySlots[2] and the filled flag passes from slot 0 to slot 2. Otherwise the item
 * under Inventory3 is also destroyed and rebuilt under InventorySlots[0].
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Its one public action is OnMove; it shares the Inventory component found at Start and the
/// snapshots taken in Update.
/// </summary>
public class MoveSlotOneDown : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start with the Inventory on ScriptObject. OnMove reads Filled[2] and writes
    /// Filled[0] and Filled[2], and it parents new copies to InventorySlots[2] or
    /// InventorySlots[0].
    /// </summary>
    public Inventory inventory;
    /// <summary>
    /// Rebuild prefabs matched by name: "Image Of Item(Clone)" maps to Item1, and "Item2(Clone)"
    /// through "Item5(Clone)" map to Item2 through Item5.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    /// <summary>
    /// Transforms under Inventory1, including Inventory1's own transform and only active children.
    /// These are the candidates to move into slot 2.
    /// </summary>
    public Transform[] ItemsInSlot1;
    /// <summary>
    /// Despite its name, this is filled from Inventory3. It holds the item that is sent to slot 0
    /// when slot 2 is occupied.
    /// </summary>
    public Transform[] ItemsInSlot2;
    /// <summary>
    /// Scanned containers. Their relation to slot indices 0 and 2 is fixed only by how the scene
    /// assigns them, and nothing here checks it.
    /// </summary>
    public GameObject Inventory1;
    public GameObject Inventory3;
    /// <summary>
    /// GetComponent returns null if this object has no Inventory, and OnMove then fails on its
    /// first matching item.
    /// </summary>
    public GameObject ScriptObject;
    // Start is called before the first frame update
    void Start()
    {
        // Runs once on this component before its first Update, so inventory is set before the
        // snapshots exist.
        inventory = ScriptObject.GetComponent<Inventory>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-reading each frame keeps the arrays current after earlier moves. Objects destroyed
        // during OnMove remain in the arrays until this runs again, because Destroy completes at
        // the end of the frame.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        // If OnMove were called before this ran once, both arrays would still be null and the
        // foreach would throw.
        ItemsInSlot2 = Inventory3.transform.GetComponentsInChildren<Transform>();
    }
    /// <summary>
    /// Example move: Filled[2] is false and Inventory1 holds "Item5(Clone)". That copy is
    /// destroyed, Item5 is instantiated under InventorySlots[2], Filled[0] is set false and
    /// Filled[2] true.
    /// </summary>
    public void OnMove()
    {
        // Each snapshot entry is tested against all five names. Any number of matches in one call
        // are each moved.
        foreach (Transform child in ItemsInSlot1)
        {
            // Matching relies on Unity's "(Clone)" naming of instantiated prefabs. Any renamed
            // instance or prefab will no longer be recognised.
            if (child.name == "Image Of Item(Clone)")
            {
                // The destroyed object stays in the scene until the end of the frame, so its name
                // is still usable and the slot briefly shows both copies.
                Destroy(child.gameObject);
                // Filled[2] picks the branch: false means a plain move, true means an exchange
                // with the Inventory3 item.
                if (inventory.Filled[2] == false)
                {
                    // The false argument keeps the prefab's local transform under the slot instead
                    // of preserving a world position.
                    Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                    // Flags are updated only here. After a swap, slots 0 and 2 both keep their
                    // previous Filled values.
                    inventory.Filled[0] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2] == true)
                {
                    // Each Inventory3 child whose name matches is destroyed and replaced. The
                    // moved item goes to slot 2 and the displaced one to slot 0.
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        // Example: moving Item1 onto a slot 2 holding "Item3(Clone)" instantiates
                        // Item1 under InventorySlots[2] and Item3 under InventorySlots[0].
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }
            // Repeats the block above for Item2. The five top-level blocks differ only in the
            // prefab placed in slot 2, so edits must be mirrored across all of them.
            if (child.name == "Item2(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }
            // Item3 variant. Its inner loop pairs Item3 in slot 2 with the prefab matching the
            // displaced name.
            if (child.name == "Item3(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }
            // Item4 variant, same move-or-swap structure.
            if (child.name == "Item4(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }
            // Final item type. A transform matching none of the names, such as Inventory1's own,
            // is skipped by every block.
            if (child.name == "Item5(Clone)")
            {
                Destroy(child.gameObject);
                if (inventory.Filled[2] == false)
                {
                    Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[0] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2] == true)
                {
                    foreach (Transform child2 in ItemsInSlot2)
                    {
                        if (child2.name == "Image Of Item(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item2(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item3(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item4(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[0].transform, false);
                        }
                        if (child2.name == "Item5(Clone)")
                        {
                            Destroy(child2.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            // When both containers held Item5, fresh copies of the same prefab end
                            // up in slots 2 and 0.
                            Instantiate(Item5, inventory.InventorySlots[0].transform, false);
                        }
                    }
                }
            }
        }
    }
}
