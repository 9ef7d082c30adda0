using UnityEngine;

public class FilterYellowBlock : MonoBehaviour
{
    
    public GameObject RedBlock;
    public GameObject YellowBlock;
    public GameObject BlackBlock;
    public GameObject GreenBlock;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Shows only yellow; blue is not referenced here and keeps its current state.
    /// </summary>
    public void FilterRedClick()
    {
        RedBlock.SetActive(false);
        YellowBlock.SetActive(true);
        BlackBlock.SetActive(false);
        GreenBlock.SetActive(false);
    }
}
