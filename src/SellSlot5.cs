/*
 * Sells the item held in inventory slot index 4. Start replaces buyItemOne and moneyScript with
 * the components found on scriptObject. Update refreshes the children of Inventory1 every frame.
 * SellClick destroys the first child whose name matches, adds that item's price to the balance and
 * clears Filled[4].
 */
using UnityEngine;

public class SellSlot5 : MonoBehaviour
{
    public GameObject Inventory1;
    public GameObject scriptObject;
    public Transform[] ItemsInBP1;
    public BuyItemOne buyItemOne;
    public MoneyScript moneyScript;

    void Start()
    {
        // These assignments replace any references set in the inspector; if scriptObject lacks
        // either component, the field becomes null and SellClick fails when it reaches a match.
        buyItemOne = scriptObject.GetComponent<BuyItemOne>();
        moneyScript = scriptObject.GetComponent<MoneyScript>();
    }


    void Update()
    {
        // The array includes Inventory1 itself, so the scan also tests the root's name.
        ItemsInBP1 = Inventory1.transform.GetComponentsInChildren<Transform>();


    }



    public void SellClick()
    {

        foreach (Transform t in ItemsInBP1)
        {



            if (t.name == "Image Of Item(Clone)")
            {
                Destroy(t.gameObject);

                // Item prices run 20, 15, 35, 10 and 10; a balance of 0 becomes 35 after selling
                // Item3.
                moneyScript.Balance += 20;
                buyItemOne.inventory.Filled[4] = false;
                break;
            }

            if (t.name == "Item2(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 15;
                buyItemOne.inventory.Filled[4] = false;
                break;
            }

            if (t.name == "Item3(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 35;
                buyItemOne.inventory.Filled[4] = false;
                break;
            }

            if (t.name == "Item4(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemOne.inventory.Filled[4] = false;
                break;

            }

            if (t.name == "Item5(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemOne.inventory.Filled[4] = false;
                break;
            }

        }
    }
}
