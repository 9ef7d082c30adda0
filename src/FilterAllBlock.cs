/*
 * Resets the colour filter: FilterRedClick shows the red, yellow, black and green blocks and
 * ExtraSlots. It shows BlueBlock only once the HOSfor5 timer, found on OpenShop in Start, has run
 * out.
 */
using UnityEngine;

public class FilterAllBlock : MonoBehaviour
{
    public GameObject RedBlock;
    public GameObject YellowBlock;
    public GameObject BlackBlock;
    public GameObject GreenBlock;
    public GameObject BlueBlock;
    
    public GameObject ExtraSlots;

    public HOSfor5 hOSfor5;
    public GameObject OpenShop;
    // Start is called before the first frame update
    void Start()
    {
        hOSfor5 = OpenShop.GetComponent<HOSfor5>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void FilterRedClick()
    {
        RedBlock.SetActive(true);
        YellowBlock.SetActive(true);
        BlackBlock.SetActive(true);
        GreenBlock.SetActive(true);

    
        // During the first five seconds TimerActive is true, so the blue block stays hidden.
        if (hOSfor5.TimerActive)
        {
            BlueBlock.SetActive(false);
        }
        else
        {
            BlueBlock.SetActive(true);
        }
        ExtraSlots.SetActive(true);
    }
}
