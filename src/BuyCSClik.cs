/*
 * Sells extra chest slots for 25. If the MoneyScript balance covers it, the cost is taken,
 * ExtraChestSlots.Bought is set so later ExtraChestSpawn calls show its slots, IS1 and IS2 appear
 * and BuyES is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyCSClik : MonoBehaviour
{
    public ExtraChestSlots extraChestSlots;
    public GameObject OpenChest;
    public GameObject IS1;
    public GameObject IS2;
    public MoneyScript moneyScript;
    public GameObject ScriptObject;
    public GameObject BuyES;
    // Start is called before the first frame update
    void Start()
    {
        extraChestSlots = OpenChest.GetComponent<ExtraChestSlots>();  
        moneyScript = ScriptObject.GetComponent<MoneyScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void onBuyClick()
    {
        
        // At exactly 25 the purchase succeeds and leaves 0.
        if (moneyScript.Balance >= 25)
        {
            moneyScript.Balance = moneyScript.Balance - 25;
            extraChestSlots.Bought = true;
            IS1.SetActive(true);
            IS2.SetActive(true);
            BuyES.SetActive(false);
        }
    }
    
}
