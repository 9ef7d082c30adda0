using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour
{
    /// <summary>
    /// Filled[i] tracks InventorySlots[i], so both arrays need the same length and order.
    /// </summary>
    public bool[] Filled;
    public GameObject[] InventorySlots;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
