/*
 * Sells the item held in the third inventory slot. Update rebuilds ItemsInBP3 from the children of
 * Inventory3 every frame. SellClick destroys the first child whose name matches a known item, adds
 * that item's price to moneyScript.Balance and clears Filled[2] through buyItemThree. No filled
 * check comes first, so a click only does something if a matching child is present.
 */
using UnityEngine;

public class SellSlot3 : MonoBehaviour
{
    public GameObject ScriptObject;

    public GameObject Inventory3;
    public Transform[] ItemsInBP3;
    public BuyItemThree buyItemThree;
    public MoneyScript moneyScript;

    void Start()
    {
    }


    void Update()
    {
        // The list holds Inventory3 itself plus every active descendant; objects already destroyed
        // can remain in it until the end of the frame.
        ItemsInBP3 = Inventory3.transform.GetComponentsInChildren<Transform>();


    }



    /// <summary>
    /// One matching child is sold per click; the break ends the scan after a sale.
    /// </summary>
    public void SellClick()
    {
        foreach (Transform t in ItemsInBP3)
        {



            if (t.name == "Image Of Item(Clone)")
            {
                Destroy(t.gameObject);

                // For example, a balance of 40 becomes 60 here; the other items add 15, 35, 10 and
                // 10.
                moneyScript.Balance += 20;
                // Index 2 is the third inventory slot.
                buyItemThree.inventory.Filled[2] = false;
                break;
            }

            if (t.name == "Item2(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 15;
                buyItemThree.inventory.Filled[2] = false;
                break;
            }

            if (t.name == "Item3(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 35;
                buyItemThree.inventory.Filled[2] = false;
                break;
            }

            if (t.name == "Item4(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemThree.inventory.Filled[2] = false;
                break;

            }

            if (t.name == "Item5(Clone)")
            {
                Destroy(t.gameObject);

                moneyScript.Balance += 10;
                buyItemThree.inventory.Filled[2] = false;
                break;
            }

        }


    }



}
