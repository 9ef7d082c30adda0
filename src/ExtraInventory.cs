using UnityEngine;

public class ExtraInventory : MonoBehaviour
{
    public GameObject IS1;
    public GameObject IS2;
    public bool Bought;
    // Start is called before the first frame update
    void Start()
    {
        // Extra slots start hidden and unbought on every scene start.
        IS1.SetActive(false);
        IS2.SetActive(false);
        Bought = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shows the extra slots only once Bought is set; otherwise leaves them as they are.
    /// </summary>
    public void ExtraInventorySpawn()
    {
        if (Bought)
        {
            IS1.SetActive(true);
            IS2.SetActive(true);
        }
    }
}
