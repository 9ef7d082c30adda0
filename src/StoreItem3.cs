/*
 * Moves whatever item sits under Inventory3 into the first free chest slot when StoreClick runs.
 * Start caches the Chest component, and Update rescans Inventory3's transforms every frame.
 * StoreClick works from that scan: it destroys each recognized clone, instantiates the matching
 * prefab under the chosen chest slot, clears backpack flag 2 and marks that chest slot filled.
 * Whether the last two chest slots may be used depends on extraChestSlots.Bought.
 */
using TMPro;
using UnityEngine;
public class StoreItem3 : MonoBehaviour
{
    /// <summary>
    /// Looked up in Start from ScriptObject; StoreClick reads its ChestSlots and IsFilled, so Start
    /// must have run before any click.
    /// </summary>
    private Chest chest;
    public GameObject ScriptObject;

    public GameObject Inventory3;
    /// <summary>
    /// Holds every Transform under Inventory3, including Inventory3's own, and is rebuilt each
    /// frame, so StoreClick sees only objects that existed at the latest Update.
    /// </summary>
    public Transform[] ItemsInBP;
    /// <summary>
    /// Item1 is placed for clones named "Image Of Item(Clone)"; Item2 to Item5 match "Item2(Clone)"
    /// to "Item5(Clone)", the name Unity gives an instance of a prefab called ItemN.
    /// </summary>
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    /// <summary>
    /// Only its inventory.Filled array is touched here, to clear entry 2 once the item leaves the
    /// backpack.
    /// </summary>
    public BuyItemThree buyItemThree;
    /// <summary>
    /// Bought decides whether the last two chest slots can receive items.
    /// </summary>
    public ExtraChestSlots extraChestSlots;

    // Start is called before the first frame update
    void Start()
    {
        chest = ScriptObject.GetComponent<Chest>();
    }

    // Update is called once per frame
    void Update()
    {
        ItemsInBP = Inventory3.transform.GetComponentsInChildren<Transform>();
    }

    public void StoreClick()
    {
        // With extra slots bought the scan covers every chest slot, e.g. eight slots gives indices
        // 0 to 7.
        if (extraChestSlots.Bought == true)
        {
            for (int i = 0; i < chest.ChestSlots.Length; i++)
            {
                // The first slot whose IsFilled is false receives the item; if every slot is full
                // nothing is moved.
                if (!chest.IsFilled[i])
                {
                    foreach (Transform itemInBP in ItemsInBP)
                    {
                        // Each recognized name gets the same steps: destroy the backpack copy,
                        // instantiate the prefab under slot i, clear backpack flag 2 and mark slot
                        // i filled. Destroy is deferred until the end of the frame's update, so
                        // the entry stays valid while the loop continues.
                        if (itemInBP.name == "Image Of Item(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            // worldPositionStays false keeps the prefab's local position, rotation
                            // and scale relative to the slot, so it lines up inside it.
                            GameObject tempObj = Instantiate(Item1, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item2(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item2, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item3(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item3, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item4(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item4, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item5(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item5, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }
                    }

                    // Leaves after the first empty slot even when no name matched, so one click
                    // only ever writes to one slot index.
                    break;
                }
            }
        }

        // Checked separately from the branch above; without extra slots the last two indices are
        // skipped, e.g. eight slots gives indices 0 to 5.
        if (extraChestSlots.Bought == false)
        {
            // With fewer than three slots the bound is zero or negative and the body never runs.
            for (int i = 0; i < chest.ChestSlots.Length - 2; i++)
            {
                if (!chest.IsFilled[i])
                {
                    foreach (Transform itemInBP in ItemsInBP)
                    {
                        if (itemInBP.name == "Image Of Item(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item1, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item2(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item2, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item3(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item3, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item4(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item4, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }

                        if (itemInBP.name == "Item5(Clone)")
                        {
                            Destroy(itemInBP.gameObject);

                            GameObject tempObj = Instantiate(Item5, chest.ChestSlots[i].transform, false);
                            buyItemThree.inventory.Filled[2] = false;
                            chest.IsFilled[i] = true;
                        }
                    }

                    // Same single-slot exit as the bought branch.
                    break; 
                }
            }
        }
    }
}
