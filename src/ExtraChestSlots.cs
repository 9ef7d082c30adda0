using UnityEngine;

public class ExtraChestSlots : MonoBehaviour
{
    
    public GameObject IS1;
    public GameObject IS2;
    public bool Bought;
    // Start is called before the first frame update
    void Start()
    {
        IS1.SetActive(false);
        IS2.SetActive(false);
        // Extra slots start hidden and unbought on every scene start.
        Bought = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shows the extra slots only once Bought is set; otherwise leaves them as they are.
    /// </summary>
    public void ExtraChestSpawn()
    {
        if (Bought)
        {
            IS1.SetActive(true);
            IS2.SetActive(true);
        }
    }
}
