/*
 * Moves the item in the first inventory slot into the chest. Start gets the Chest from
 * ScriptObject, and Update re-reads the children of Inventory1 every frame. StoreClick picks the
 * first chest slot whose IsFilled is false and moves matching items into it. Each match is
 * destroyed, the matching prefab is spawned under that chest slot, the slot is marked filled and
 * Filled[0] is cleared. ExtraChestSlots.Bought decides whether the last two chest slots may be
 * used.
 */
using UnityEngine;

public class StoreItem1 : MonoBehaviour
{
    
    private Chest chest;
    public GameObject ScriptObject;
    

    public GameObject Inventory1;
    /// <summary>
    /// Rebuilt each frame; it holds Inventory1's own transform and all active descendants.
    /// </summary>
    public Transform[] ItemsInBP;
    

    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    public BuyItemOne buyItemOne;
    /// <summary>
    /// Its Bought flag picks between the full chest range and the range that leaves out the final
    /// two slots.
    /// </summary>
    public ExtraChestSlots extraChestSlots;



    private void Start()
    {
        chest = ScriptObject.GetComponent<Chest>();
       
    }

    private void Update()
    {
        ItemsInBP = Inventory1.transform.GetComponentsInChildren<Transform>();
        
    }


    

    public void StoreClick()
    {
        // The two branches differ only in the upper bound of the slot loop.
        if (extraChestSlots.Bought == true)
        {
            // With Bought set, every chest slot from index 0 to Length - 1 is a possible target.
            for (int i = 0; i < chest.ChestSlots.Length; i++)
            {
                // The first empty slot wins. If every slot in range is filled, nothing is
                // destroyed and no flag changes.
                if (chest.IsFilled[i] == false)
                {
                    foreach (Transform t in ItemsInBP)
                    {

                        // The "(Clone)" suffix Unity gives spawned copies lets the name identify
                        // which prefab to recreate; this name maps to Item1.
                        if (t.name == "Image Of Item(Clone)")
                        {
                            Destroy(t.gameObject);

                            // Passing false for worldPositionStays places the copy relative to the
                            // chest slot instead of keeping a world position.
                            Instantiate(Item1, chest.ChestSlots[i].transform, false);
                            // Inventory slot 0 is cleared right after the move, so other scripts
                            // can reuse it.
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item2(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item2, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item3(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item3, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item4(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item4, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item5(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item5, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }
                    }

                    // Leaving the loop after the first empty slot limits each click to one target
                    // slot.
                    break;
                }
            }

        }
     else if (extraChestSlots.Bought == false)
        {

            // Without Bought, the last two slots are skipped: with 8 chest slots, i runs from 0 to
            // 5.
            for (int i = 0; i < chest.ChestSlots.Length - 2; i++)
            {
                // The same first-empty-slot rule applies inside the shorter range.
                if (chest.IsFilled[i] == false)
                {
                    foreach (Transform t in ItemsInBP)
                    {

                        if (t.name == "Image Of Item(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item1, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item2(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item2, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item3(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item3, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item4(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item4, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item5(Clone)")
                        {
                            Destroy(t.gameObject);

                            // Each name in this branch maps to the same prefab as in the branch
                            // above.
                            Instantiate(Item5, chest.ChestSlots[i].transform, false);
                            buyItemOne.inventory.Filled[0] = false;

                            chest.IsFilled[i] = true;

                        }
                    }

                    // Only the first empty slot in the shorter range gets items.
                    break;
                }


            }

        }


    }



}
