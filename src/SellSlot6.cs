/*
 * Sells the item held in inventory slot index 5. Start takes BuyItemOne and MoneyScript from
 * scriptObject. Update keeps ItemsInBP1 current with the children of Inventory1. SellClick removes
 * the first child whose name matches a known item, credits its price and clears Filled[5].
 */
using UnityEngine;

public class SellSlot6 : MonoBehaviour
{
    public GameObject Inventory1;
    public GameObject scriptObject;
    public Transform[] ItemsInBP1;
    public BuyItemOne buyItemOne;
    public MoneyScript moneyScript;

    void Start()
    {
        // These lookups replace the inspector values, so scriptObject must carry both components
        // or later sales fail.
        buyItemOne = scriptObject.GetComponent<BuyItemOne>();
        moneyScript = scriptObject.GetComponent<MoneyScript>();
    }


    void Update()
    {
        ItemsInBP1 = Inventory1.transform.GetComponentsInChildren<Transform>();

    }
    
    public void SellClick()
    {

        // The first match is the only one sold, because each branch breaks out of the loop.
        foreach (Transform t in ItemsInBP1)
        {



            if (t.name == "Image Of Item(Clone)")
            {
                Destroy(t.gameObject);

                // Prices follow the other sell slots: 20, 15, 35, 10 and 10; selling Item2 from 30
                // gives 45.
                moneyScript.Balance += 20;
                buyItemOne.inventory.Filled[5] = false;
                break;
            }

            if (t.name == "Item2(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 15;
                buyItemOne.inventory.Filled[5] = false;
                break;
            }

            if (t.name == "Item3(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 35;
                buyItemOne.inventory.Filled[5] = false;
                break;
            }

            if (t.name == "Item4(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemOne.inventory.Filled[5] = false;
                break;

            }

            if (t.name == "Item5(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemOne.inventory.Filled[5] = false;
                break;
            }

        }

    }
}
