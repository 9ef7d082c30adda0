/*
 * Sells the item held in the fourth inventory slot. Update re-reads the children of Inventory4
 * each frame. SellClick destroys the first child whose name matches a known item, credits that
 * item's price to moneyScript.Balance and marks Filled[3] false through buyItemFour. If no child
 * matches, the click does nothing.
 */
using UnityEngine;

public class SellSlot4 : MonoBehaviour
{
    public GameObject ScriptObject;

    public GameObject Inventory4;
    public Transform[] ItemsInBP4;
    public BuyItemFour buyItemFour;
    public MoneyScript moneyScript;
    

    void Start()
    {
    }


    void Update()
    {
        // Refreshing every frame keeps the scan in step with items added to or removed from this
        // slot by other scripts.
        ItemsInBP4 = Inventory4.transform.GetComponentsInChildren<Transform>();


    }


    public void SellClick()
    {

        foreach (Transform t in ItemsInBP4)
        {



            if (t.name == "Image Of Item(Clone)")
            {
                Destroy(t.gameObject);

                // The price table is 20, 15, 35, 10 and 10 in branch order; selling Item4 from a
                // balance of 5 gives 15.
                moneyScript.Balance += 20;
                // Index 3 is the fourth inventory slot.
                buyItemFour.inventory.Filled[3] = false;
                break;
            }

            if (t.name == "Item2(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 15;
                buyItemFour.inventory.Filled[3] = false;
                break;
            }

            if (t.name == "Item3(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 35;
                buyItemFour.inventory.Filled[3] = false;
                break;
            }

            if (t.name == "Item4(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemFour.inventory.Filled[3] = false;
                break;

            }

            if (t.name == "Item5(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemFour.inventory.Filled[3] = false;
                break;
            }

        }


    }
    

}
