/*
 * Buys one item for 10 into the first empty slot of the shared Inventory, spawning itemButton as
 * that slot's child, charging MoneyScript and marking Filled. Once ExtraInventory.Bought is set,
 * the last two slots become eligible too.
 */
using UnityEngine;

public class BuyItemFour : MonoBehaviour
{
    public Inventory inventory;
    public MoneyScript moneyScript;
    public GameObject ScriptObject;
    
    public GameObject itemButton;
    
    
    public ExtraInventory extraInventory;
    public GameObject OpenInventory;
     
    // Start is called before the first frame update
    void Start()
    {
        inventory = ScriptObject.GetComponent<Inventory>();
        moneyScript = ScriptObject.GetComponent<MoneyScript>();
        extraInventory = OpenInventory.GetComponent<ExtraInventory>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void BuyClick()
    {
        
        // Bought is not changed inside either loop, so only one of the two branches runs per
        // click.
        if (extraInventory.Bought)
        {
            for (int i = 0; i < inventory.InventorySlots.Length; i++)

            {
                if (moneyScript.Balance >= 10 && !inventory.Filled[i])
                {
                    Instantiate(itemButton, inventory.InventorySlots[i].transform, false);
                    moneyScript.Balance = moneyScript.Balance - 10;
                    inventory.Filled[i] = true;
                


                    break;
                }
            }
        }
        
        if (!extraInventory.Bought)
        {
            // Length - 2 leaves out the last two slots: with six slots, a click when slots 0 to 3
            // are all filled buys nothing and keeps the balance.
            for (int i = 0; i < (inventory.InventorySlots.Length - 2); i++)

            {
                if (moneyScript.Balance >= 10 && !inventory.Filled[i])
                {
                    Instantiate(itemButton, inventory.InventorySlots[i].transform, false);
                    moneyScript.Balance = moneyScript.Balance - 10;
                    inventory.Filled[i] = true;

                    break;

                }
            }
        }
    }
}
