/*
 * Chest slot objects and their occupancy flags, which other scripts read and set.
 */
using UnityEngine;

public class Chest : MonoBehaviour
{
    public bool[] IsFilled;
    public GameObject[] ChestSlots;

    void Start()
    {
    }

    void Update()
    {




    }
}
