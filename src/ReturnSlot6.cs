/*
 * Moves items out of a chest and back into the inventory. Start takes the Inventory and Chest
 * components from ScriptObject. Update re-reads the transforms under Chest1 every frame.
 * ReturnClick looks for the first free inventory slot, matches chest children by name, destroys
 * each match and spawns the matching prefab in that slot. Both Inventory.Filled and Chest.IsFilled
 * are arrays that other scripts also change.
 */
using UnityEngine;

public  class ReturnSlot6 : MonoBehaviour
{
    private Inventory inventory;
    private Chest chest;
    public GameObject ScriptObject;

    public GameObject Chest1;
    /// <summary>
    /// Rebuilt every frame by Update; it holds Chest1's own transform as well as every active
    /// descendant.
    /// </summary>
    public Transform[] ItemsInChest;


    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;

    private void Start()
    {
        inventory = ScriptObject.GetComponent<Inventory>();
        chest = ScriptObject.GetComponent<Chest>();
       
    }

    private void Update()
    {
        // Destroy takes effect at the end of the frame, so children removed by a click stay in
        // this array until the next refresh.
        ItemsInChest = Chest1.transform.GetComponentsInChildren<Transform>();
    }



    public void ReturnClick()
    {
        // Only the first slot with Filled false is used; when every slot is filled, nothing moves
        // and the chest flag is left untouched.
        for (int i = 0; i < inventory.InventorySlots.Length; i++)
        {
            if (inventory.Filled[i] == false)
            {
                foreach (Transform t in ItemsInChest)
                {

                    // Unity adds "(Clone)" to the names of spawned copies, so each name test maps
                    // a chest child to the prefab to recreate; this name maps to Item1.
                    if (t.name == "Image Of Item(Clone)")
                    {
                        Destroy(t.gameObject);

                        Instantiate(Item1, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;

                    }

                    if (t.name == "Item2(Clone)")
                    {
                        Destroy(t.gameObject);

                        Instantiate(Item2, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;

                    }

                    if (t.name == "Item3(Clone)")
                    {
                        Destroy(t.gameObject);

                        Instantiate(Item3, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;

                    }

                    if (t.name == "Item4(Clone)")
                    {
                        Destroy(t.gameObject);

                        Instantiate(Item4, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;

                    }

                    if (t.name == "Item5(Clone)")
                    {
                        Destroy(t.gameObject);

                        Instantiate(Item5, inventory.InventorySlots[i].transform, false);
                        inventory.Filled[i] = true;

                    }
                }

                // Chest index 5 is cleared as soon as a free inventory slot is found, whether or
                // not any child matched.
                chest.IsFilled[5] = false;

                break;
            }

            
        }

    
    }

}
