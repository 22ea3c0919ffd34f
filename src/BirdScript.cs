using UnityEngine;

/// <summary>
/// Holds the switch that IMove reads, so that all birds stop and start together; they fly unless
/// something turns it off.
/// </summary>
public class BirdScript : MonoBehaviour
{
    public static bool BirdMovement = true;
}
