/*
 * Buys one item for 20: the first empty slot of the Inventory on ScriptObject gets a copy of
 * itemButton, the balance drops by 20 and the slot's Filled flag is set. ExtraInventory.Bought
 * opens up the last two slots.
 */
using UnityEngine;

public class BuyItemOne : MonoBehaviour
{
    
    public Inventory inventory;
    public GameObject ScriptObject;
    public GameObject itemButton;
    
    public MoneyScript moneyScript;
    
    public ExtraInventory extraInventory;
    public GameObject OpenInventory;
     
    // Start is called before the first frame update
    void Start()
    {
        inventory = ScriptObject.GetComponent<Inventory>();
        moneyScript = ScriptObject.GetComponent<MoneyScript>();
        extraInventory = OpenInventory.GetComponent<ExtraInventory>();
    }


    public void BuyClick()
    {
        
        
        if (extraInventory.Bought)
        {
            for (int i = 0; i < inventory.InventorySlots.Length; i++)

            {
                // With a balance of 30 one item is bought and 10 remains, so a second click finds
                // no slot it can afford and changes nothing.
                if (moneyScript.Balance >= 20 && !inventory.Filled[i])
                {
                    Instantiate(itemButton, inventory.InventorySlots[i].transform, false);
                    moneyScript.Balance = moneyScript.Balance - 20;
                    inventory.Filled[i] = true;
            
                    break;
                }
            }
        }
        if (!extraInventory.Bought)
        {
            // Two slots fewer than InventorySlots holds; if that count is zero or less the loop
            // never runs.
            for (int i = 0; i < (inventory.InventorySlots.Length - 2); i++)

            {
                if (moneyScript.Balance >= 20 && !inventory.Filled[i])
                {
                    Instantiate(itemButton, inventory.InventorySlots[i].transform, false);
                    moneyScript.Balance = moneyScript.Balance - 20;
                    inventory.Filled[i] = true;

                    break;

                }
            }
        }

    }
    void Update()
    {
        
    }
}
