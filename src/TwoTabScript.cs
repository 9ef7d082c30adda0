using UnityEngine;

public class TwoTabScript : MonoBehaviour
{
    public GameObject ShopPnl, BackpackPnl, ChestPnl, ShopOpenBtn, BackpackOpenBtn, ChestOpenBtn;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (ShopPnl.activeInHierarchy == true && BackpackPnl.activeInHierarchy == true)
        {
            ChestOpenBtn.SetActive(false);
        }

        if (BackpackPnl.activeInHierarchy == true && ChestPnl.activeInHierarchy == true)
        {
            ShopOpenBtn.SetActive(false);
        }

        if (ShopPnl.activeInHierarchy == true && ChestPnl.activeInHierarchy == true)
        {
            BackpackOpenBtn.SetActive(false);
        }
    }
}
