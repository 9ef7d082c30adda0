/*
 * Sells the item held in the second inventory slot. Start fetches an Inventory from ScriptObject,
 * and Update refreshes the children of Inventory2 every frame. SellClick runs only while Filled[1]
 * is set. It destroys the first child whose name matches, credits that item's price to
 * moneyScript.Balance and clears slot 1.
 */
using UnityEngine;

public class SellSlot2 : MonoBehaviour
{
    public GameObject ScriptObject;

    public GameObject Inventory2;
    public Transform[] ItemsInBP2;
    public BuyItemTwo buyItemTwo;
    public MoneyScript moneyScript;
    private Inventory inventory;



    void Start()
    {
        inventory = ScriptObject.GetComponent<Inventory>();
    }


    void Update()
    {
        ItemsInBP2 = Inventory2.transform.GetComponentsInChildren<Transform>();


    }


    public void SellClick()
    {
        // This guard means a click on a slot marked empty changes nothing, even if children are
        // still present.
        if (inventory.Filled[1] == true)
        {
            foreach (Transform t in ItemsInBP2)
            {



                if (t.name == "Image Of Item(Clone)")
                {
                    Destroy(t.gameObject);

                    // Item3 pays 35: a balance of 50 becomes 85. The other items pay 20, 15, 10
                    // and 10.
                    moneyScript.Balance += 20;
                    buyItemTwo.inventory.Filled[1] = false;
                    // Each break ends the scan, so a single click sells at most one item.
                    break;
                }

                if (t.name == "Item2(Clone)")
                {
                    Destroy(t.gameObject);

                    moneyScript.Balance += 15;
                    // Only this branch clears the flag through the Inventory fetched in Start; the
                    // other branches go through buyItemTwo.inventory.
                    inventory.Filled[1] = false;
                    break;
                }

                if (t.name == "Item3(Clone)")
                {
                    Destroy(t.gameObject);

                    moneyScript.Balance += 35;
                    buyItemTwo.inventory.Filled[1] = false;
                    break;
                }

                if (t.name == "Item4(Clone)")
                {
                    Destroy(t.gameObject);

                    moneyScript.Balance += 10;
                    buyItemTwo.inventory.Filled[1] = false;
                    break;
                }

                if (t.name == "Item5(Clone)")
                {
                    Destroy(t.gameObject);

                    moneyScript.Balance += 10;
                    buyItemTwo.inventory.Filled[1] = false;
                    break;
                }
            }
        }

    }
}
