/*
 * Sells an upgrade for 25 from the MoneyScript balance. Buying sets ExtraInventory.Bought, which
 * lets the BuyItem scripts use every inventory slot, shows the two extra slots and the move-down
 * buttons, and hides BuyES.
 */
using UnityEngine;

public class BuyBPClick : MonoBehaviour
{
    
    public ExtraInventory extraInventory;
    public GameObject OpenBackpack;
    public GameObject IS1;
    public GameObject IS2;
    public MoneyScript moneyScript;
    public GameObject ScriptObject;
    public GameObject BuyES;
    
    public GameObject MoveDownbtn1;
    public GameObject MoveDownbtn2;
    
    
    // Start is called before the first frame update
    void Start()
    {
        extraInventory = OpenBackpack.GetComponent<ExtraInventory>();  
        moneyScript = ScriptObject.GetComponent<MoneyScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void onBuyClick()
    {
        
        // A balance of 30 pays and keeps 5; below 25 the click changes nothing.
        if (moneyScript.Balance >= 25)
        {
            moneyScript.Balance = moneyScript.Balance - 25;
            extraInventory.Bought = true;
            IS1.SetActive(true);
            IS2.SetActive(true);
            BuyES.SetActive(false);
        
            MoveDownbtn1.SetActive(true);
            MoveDownbtn2.SetActive(true);
        }
    }
}
