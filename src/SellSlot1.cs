/*
 * Sells one item from the first inventory slot. Update keeps ItemsInBP1 in step with the children
 * of Inventory1. SellClick destroys the first child whose name matches a known item, adds that
 * item's price to moneyScript.Balance and marks inventory slot 0 empty through buyItemOne.
 */
using UnityEngine;

public class SellSlot1 : MonoBehaviour
{
    public GameObject Inventory1;
    public Transform[] ItemsInBP1;
    public BuyItemOne buyItemOne;
    public MoneyScript moneyScript;

    void Start()
    {
    }


    void Update()
    {
        ItemsInBP1 = Inventory1.transform.GetComponentsInChildren<Transform>();
        

    }


    public void SellClick()
    {

        // Children are scanned in GetComponentsInChildren order, with Inventory1 itself first; if
        // no name matches, the balance and the flags stay unchanged.
        foreach (Transform t in ItemsInBP1)
        {



            if (t.name == "Image Of Item(Clone)")
            {
                Destroy(t.gameObject);

                // The prices are 20 here, then 15, 35, 10 and 10 below; for example, a balance of
                // 100 becomes 120 after this sale.
                moneyScript.Balance += 20;
                buyItemOne.inventory.Filled[0] = false;
                // Breaking after a sale limits each click to one item.
                break;
            }

            if (t.name == "Item2(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 15;
                buyItemOne.inventory.Filled[0] = false;
                break;
            }

            if (t.name == "Item3(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 35;
                buyItemOne.inventory.Filled[0] = false;
                break;
            }

            if (t.name == "Item4(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemOne.inventory.Filled[0] = false;
                break;

            }

            if (t.name == "Item5(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemOne.inventory.Filled[0] = false;
                break;
            }

        }


    }
    

}
