using UnityEngine;

public class FilterGreenBlock : MonoBehaviour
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
    /// Shows only green; blue is not referenced here and keeps its current state.
    /// </summary>
    public void FilterRedClick()
    {
        RedBlock.SetActive(false);
        YellowBlock.SetActive(false);
        BlackBlock.SetActive(false);
        GreenBlock.SetActive(true);
    }
}
