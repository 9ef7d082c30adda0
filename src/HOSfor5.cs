/*
 * Keeps BlueItem and FilterBlue hidden for five seconds. Update lowers targetTime by frame time
 * and clears TimerActive once it drops below zero, and OnOpenSHopBlue sets both objects'
 * visibility from that flag.
 */
using UnityEngine;

public class HOSfor5 : MonoBehaviour
{
    public GameObject BlueItem;
    public bool TimerActive;

    private float targetTime = 5.0f;
    public GameObject FilterBlue;
    
    // Start is called before the first frame update
    void Start()
    {

        TimerActive = true;
    }

    // Update is called once per frame
    void Update()
    {
        targetTime -= Time.deltaTime;

        if (TimerActive && targetTime < 0.0f)
        {
            TimerActive = false;
        }
        
    }
    
    public void OnOpenSHopBlue()
    {
        if (TimerActive)
        {
            BlueItem.SetActive(false);
            FilterBlue.SetActive(false);
        }

        if (!TimerActive)
        {
            BlueItem.SetActive(true);
            FilterBlue.SetActive(true);
        }
        
    }
}
