/*
 * Moves the item in the second inventory slot into the chest. Start gets the Chest from
 * ScriptObject, and Update refreshes the children of Inventory2 each frame. StoreClick finds the
 * first chest slot whose IsFilled is false and moves each matching child there. A match is
 * destroyed, its prefab is spawned under the slot, the slot is marked filled and Filled[1] is
 * cleared through buyItemTwo. ExtraChestSlots.Bought decides whether the final two chest slots
 * count.
 */
using UnityEngine;

public class StoreItem2 : MonoBehaviour
{
    
    private Chest chest;
    public GameObject ScriptObject;
    

    public GameObject Inventory2;
    /// <summary>
    /// The list holds Inventory2 and its active descendants, refreshed every frame.
    /// </summary>
    public Transform[] ItemsInBP;
    

    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    public BuyItemTwo buyItemTwo;
    /// <summary>
    /// Its Bought flag sets the upper bound of the chest slot search.
    /// </summary>
    public ExtraChestSlots extraChestSlots;



    private void Start()
    {
        chest = ScriptObject.GetComponent<Chest>();
       
    }

    private void Update()
    {
        ItemsInBP = Inventory2.transform.GetComponentsInChildren<Transform>();
        
    }


    

    public void StoreClick()
    {
        // Both branches run the same move; only the range of chest slots differs.
        if (extraChestSlots.Bought == true)
        {
            // When extra slots are bought, indexes 0 through Length - 1 are searched.
            for (int i = 0; i < chest.ChestSlots.Length; i++)
            {
                // The search takes the first empty slot; with a full chest the click has no
                // effect.
                if (chest.IsFilled[i] == false)
                {
                    foreach (Transform t in ItemsInBP)
                    {

                        // Each name test maps a spawned copy, named with Unity's "(Clone)" suffix,
                        // to the prefab to recreate; this one maps to Item1.
                        if (t.name == "Image Of Item(Clone)")
                        {
                            Destroy(t.gameObject);

                            // The false argument keeps the copy's local placement under the chest
                            // slot.
                            Instantiate(Item1, chest.ChestSlots[i].transform, false);
                            // Index 1 is the second inventory slot, which is emptied once its item
                            // moves.
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item2(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item2, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item3(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item3, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item4(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item4, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item5(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item5, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }
                    }

                    // The loop ends after the first empty slot, so each click fills at most one
                    // chest slot.
                    break;
                }
            }

        }
     else if (extraChestSlots.Bought == false)
        {

            // Without Bought, the last two slots are excluded: for 6 chest slots, only indexes 0
            // to 3 are tried.
            for (int i = 0; i < chest.ChestSlots.Length - 2; i++)
            {
                // The first empty slot in this shorter range is the target.
                if (chest.IsFilled[i] == false)
                {
                    foreach (Transform t in ItemsInBP)
                    {

                        if (t.name == "Image Of Item(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item1, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item2(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item2, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item3(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item3, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item4(Clone)")
                        {
                            Destroy(t.gameObject);

                            Instantiate(Item4, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }

                        if (t.name == "Item5(Clone)")
                        {
                            Destroy(t.gameObject);

                            // Each name maps to the same prefab as in the full-range branch.
                            Instantiate(Item5, chest.ChestSlots[i].transform, false);
                            buyItemTwo.inventory.Filled[1] = false;

                            chest.IsFilled[i] = true;

                        }
                    }

                    // Ends the search once the first empty slot in range has been handled.
                    break;
                }


            }

        }


    }



}
