using UnityEngine;

public class BackpackActivateInactiveButtonsOnCloseScript : MonoBehaviour
{
    public GameObject ShopPnl, ChestPnl, ShopOpenBtn, ChestOpenBtn;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Called when the backpack closes. An open button is restored only if its panel is closed and
    /// the button is hidden, so open panels keep their buttons hidden.
    /// </summary>
    public void OpenOtherButtons()
    {
        if (ChestPnl.activeInHierarchy == false && ChestOpenBtn.activeInHierarchy == false)
        {
            ChestOpenBtn.SetActive(true);
        }

        if (ShopPnl.activeInHierarchy == false && ShopOpenBtn.activeInHierarchy == false)
        {
            ShopOpenBtn.SetActive(true);
        }
    }
}
