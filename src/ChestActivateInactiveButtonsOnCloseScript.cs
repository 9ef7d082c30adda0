using UnityEngine;

public class ChestActivateInactiveButtonsOnCloseScript : MonoBehaviour
{
    public GameObject ShopPnl, BackpackPnl, ShopOpenBtn, BackpackOpenBtn;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Called when the chest closes. An open button is restored only if its panel is closed and the
    /// button is hidden, so open panels keep their buttons hidden.
    /// </summary>
    public void OpenOtherButtons()
    {
        if (BackpackPnl.activeInHierarchy == false && BackpackOpenBtn.activeInHierarchy == false)
        {
            BackpackOpenBtn.SetActive(true);
        }

        if (ShopPnl.activeInHierarchy == false && ShopOpenBtn.activeInHierarchy == false)
        {
            ShopOpenBtn.SetActive(true);
        }
    }
}
