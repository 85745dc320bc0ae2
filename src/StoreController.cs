using UnityEngine;

/// <summary>
/// Holds the player's coin total, saved under "totalScore"; Awake registers the instance that coinsGain reads.
/// </summary>
public class StoreController : MonoBehaviour
{
    public static StoreController Instance;
    public int totalScore;

    void Awake()
    {
        Instance = this;
        totalScore = PlayerPrefs.GetInt("totalScore");
    }
}
