using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MoneyScript : MonoBehaviour
{
    public TextMeshProUGUI MoneyText;
    /// <summary>
    /// Starting balance; every purchase subtracts from it and checks it first.
    /// </summary>
    public int Balance = 100;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so any change to Balance shows on the next frame.
        MoneyText.text = "you have $" + Balance;
    }
}
