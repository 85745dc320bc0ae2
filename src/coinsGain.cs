using UnityEngine;
using UnityEngine.UI;

public class coinsGain : MonoBehaviour
{
    public Text _CoinsText;
    // Start is called before the first frame update
    void Start()
    {
       
        // The total is read once at start, so later coin changes are not shown.
        _CoinsText.text = StoreController.Instance.totalScore.ToString();

    }

    // Update is called once per frame
    void Update()
    {
        

    }
}
