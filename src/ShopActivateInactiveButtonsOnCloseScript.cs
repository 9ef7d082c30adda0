using UnityEngine;

public class ShopActivateInactiveButtonsOnCloseScript : MonoBehaviour
{
    public GameObject BackpackPnl, ChestPnl, BackpackOpenBtn, ChestOpenBtn;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Called when the shop closes. An open button is restored only if its panel is closed and the
    /// button is hidden, so open panels keep their buttons hidden.
    /// </summary>
    public void OpenOtherButtons()
    {
        if (ChestPnl.activeInHierarchy == false && ChestOpenBtn.activeInHierarchy == false)
        {
            ChestOpenBtn.SetActive(true);
        }

        if (BackpackPnl.activeInHierarchy == false && BackpackOpenBtn.activeInHierarchy == false)
        {
            BackpackOpenBtn.SetActive(true);
        }
    }
}
