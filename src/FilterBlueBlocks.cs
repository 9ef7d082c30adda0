using UnityEngine;

public class FilterBlueBlocks : MonoBehaviour
{

    public GameObject BlueItem;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Shows the blue item without checking the unlock timer.
    /// </summary>
    public void OnClickBlueFilter()
    {
        BlueItem.SetActive(true);
    }
}
