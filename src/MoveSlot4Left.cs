/*
 * Moves the item shown under Inventory1 to inventory index 2, or exchanges it with what index 2
 * already holds. Update copies the child Transforms of Inventory1 and Inventory2 into two arrays
 * every frame, and OnMove works from those copies. Each child whose name matches one of five clone
 * names is destroyed and rebuilt from the matching prefab under InventorySlots[2]. If Filled[2] is
 * false, index 3 is marked free and index 2 filled; otherwise each matching child of Inventory2 is
 * destroyed and rebuilt under InventorySlots[3], and the flags are left as they are. Start must
 * fetch the Inventory before OnMove runs, and Update must have run once so the arrays exist.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Takes every reference from public inspector fields. Its only own state is the two child arrays
/// that Update replaces each frame.
/// </summary>
public class MoveSlot4Left : MonoBehaviour
{

    void Start()
    {
        // Replaces any inspector value of inventory with the component on ScriptObject. If
        // ScriptObject has no Inventory, the field becomes null and OnMove throws when it reads
        // Filled.
        inventory = ScriptObject.GetComponent<Inventory>();
    }
    void Update()
    {
        // The returned array includes Inventory1's own Transform along with its active
        // descendants. The root matters only if its own name is one of the names OnMove checks.
        ItemsInSlot1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        // Because Destroy takes effect only at the end of the frame, destroyed children still
        // appear in these arrays until this line runs again on the next frame.
        ItemsInSlot2 = Inventory2.transform.GetComponentsInChildren<Transform>();
    }
    
    /// <summary>
    /// Shared inventory. OnMove reads and writes Filled at indices 2 and 3 and parents clones to
    /// InventorySlots at the same indices.
    /// </summary>
    public Inventory inventory;
    /// <summary>
    /// Prefabs used to rebuild items. Items are recognised only by the name Unity gives an
    /// instance, the prefab name plus (Clone); Image Of Item(Clone) maps to Item1, and ItemN(Clone)
    /// maps to ItemN.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    /// <summary>
    /// Inventory1's children as of the last Update; each matching entry is an item to move.
    /// </summary>
    public Transform[] ItemsInSlot1;
    /// <summary>
    /// Inventory2's children as of the last Update; OnMove reads this array only when index 2 is
    /// occupied.
    /// </summary>
    public Transform[] ItemsInSlot2;

    public GameObject Inventory1;
    public GameObject Inventory2;
    /// <summary>
    /// Source of the Inventory component that Start stores in inventory.
    /// </summary>
    public GameObject ScriptObject;
    /// <summary>
    /// Each of the five outer checks destroys the matched child and either places its prefab in an
    /// empty index 2 or pairs it with the children of Inventory2. A null array, from calling this
    /// before any Update, makes the foreach throw. Matches are processed one after another, so
    /// flags written for one item affect the next.
    /// </summary>
    public void OnMove()
    {

        // Example: Inventory1 holds an Item3 clone and an Item5 clone and Filled[2] is false.
        // Item3 is rebuilt under index 2 and Filled[2] becomes true, so Item5 takes the occupied
        // branch against Inventory2's children.
        foreach (Transform T in ItemsInSlot1)
        {

            // A name equals at most one of the five literals, so each Transform runs at most one
            // of these independent if blocks.
            if (T.name == "Image Of Item(Clone)")
            {
                
                // The object is removed only at the end of the frame, so T.name is still readable
                // by the checks that follow.
                Destroy(T.gameObject);
                if (!inventory.Filled[2])
                {
                    // With worldPositionStays false, the clone keeps the prefab's local transform
                    // under its new parent rather than its world pose.
                    Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                    // Clearing index 3 and filling index 2 makes index 3 the source and index 2
                    // the destination of this move.
                    inventory.Filled[3] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2])
                {
                    // Occupied target. For each matching child of Inventory2, that child is
                    // destroyed, the moving item's prefab goes under InventorySlots[2], and the
                    // child's prefab goes under InventorySlots[3]. Filled is left unchanged
                    // because both indices end up holding an item. With no matching child, the
                    // moving item is only destroyed. With two matching children, index 2 receives
                    // two copies of the moving item.
                    foreach (Transform Y in ItemsInSlot2)
                    {
                        // Uses the same name-to-prefab mapping as the outer checks, now for the
                        // item being displaced from index 2.
                        if (Y.name == "Image Of Item(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item2(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item3(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }

                        // Example: moving an Image Of Item while Inventory2 holds an Item4 clone
                        // lands here. The Item4 clone is destroyed, then Item1 is placed under
                        // index 2 and Item4 under index 3.
                        if (Y.name == "Item4(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item5(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item1, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
                
                
            }
            // Identical to the block above except that Item2 is the prefab placed under index 2.
            if (T.name == "Item2(Clone)")
            {
                
                Destroy(T.gameObject);
                if (!inventory.Filled[2])
                {
                    Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2])
                {
                    foreach (Transform Y in ItemsInSlot2)
                    {
                        if (Y.name == "Image Of Item(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item2(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item3(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item4(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item5(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item2, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
                
            }
            // Same steps with Item3 as the moving prefab.
            if (T.name == "Item3(Clone)")
            {
                
                Destroy(T.gameObject);
                if (!inventory.Filled[2])
                {
                    Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2])
                {
                    foreach (Transform Y in ItemsInSlot2)
                    {
                        if (Y.name == "Image Of Item(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item2(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item3(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item4(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item5(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item3, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
                
            }
            // Same steps with Item4 as the moving prefab.
            if (T.name == "Item4(Clone)")
            {
                
                Destroy(T.gameObject);
                if (!inventory.Filled[2])
                {
                    Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2])
                {
                    foreach (Transform Y in ItemsInSlot2)
                    {
                        if (Y.name == "Image Of Item(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item2(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item3(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item4(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item5(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item4, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
                
            }
            // Final outer block; Item5 follows the same empty-or-occupied rules.
            if (T.name == "Item5(Clone)")
            {
                
                Destroy(T.gameObject);
                if (!inventory.Filled[2])
                {
                    Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                    inventory.Filled[3] = false;
                    inventory.Filled[2] = true;
                }
                else if (inventory.Filled[2])
                {
                    foreach (Transform Y in ItemsInSlot2)
                    {
                        if (Y.name == "Image Of Item(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item1, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item2(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item2, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item3(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item3, inventory.InventorySlots[3].transform, false);
                        }

                        if (Y.name == "Item4(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item4, inventory.InventorySlots[3].transform, false);
                        }

                        // When both the moving item and the displaced item are Item5, one Item5
                        // clone ends up under each of indices 2 and 3.
                        if (Y.name == "Item5(Clone)")
                        {
                            Destroy(Y.gameObject);
                            Instantiate(Item5, inventory.InventorySlots[2].transform, false);
                            Instantiate(Item5, inventory.InventorySlots[3].transform, false);
                        }
                    }
                }
                
            }

        }

    }
}
