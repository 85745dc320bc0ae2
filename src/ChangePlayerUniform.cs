/*
 * Lets the user step through an array of models, showing only the one at the current index, and
 * stores that index in PlayerPrefs under "CurrentPlayer". This key differs from the one
 * ChangeOpponetUniform uses, so the two selections are saved separately. NextPlayer and PrevPlayer
 * move the index with wrap-around, save it, then show the matching model and hide the others.
 * Start uses the "RunPlayer" flag to tell the first launch from later ones, and restores the saved
 * choice only on later launches.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChangePlayerUniform : MonoBehaviour
{
    public GameObject[] GoalKeeperModels;
    public int PlayerIndex;



    public void NextPlayer()
    {
        // Wraps forward: the last index goes back to 0.
        if (PlayerIndex < GoalKeeperModels.Length - 1)
        {

            PlayerIndex++;

        }
        else
        {
            PlayerIndex = 0;
        }
        PlayerPrefs.SetInt("CurrentPlayer", PlayerIndex);
        for (int i = 0; i < GoalKeeperModels.Length; i++)
        {
            if (i == PlayerIndex)
            {
                GoalKeeperModels[i].SetActive(true);
            }
            else
            {
                GoalKeeperModels[i].SetActive(false);
            }

        }
    }
    public void PrevPlayer()
    {
        if (PlayerIndex > 0)
        {

            PlayerIndex--;

        }
        else if (PlayerIndex == 0)
        {
            // Wraps backward: index 0 becomes the last index.
            PlayerIndex = GoalKeeperModels.Length - 1;

        }
        PlayerPrefs.SetInt("CurrentPlayer", PlayerIndex);
        for (int i = 0; i < GoalKeeperModels.Length; i++)
        {
            Debug.Log("I value==" + i);
            if (i == PlayerIndex)
            {
                GoalKeeperModels[i].SetActive(true);
            }
            else
            {
                GoalKeeperModels[i].SetActive(false);
            }

        }

    }
    void Start()
    {
        // A missing key reads as 0, so the first launch lands here and keeps the scene's current
        // model visibility.
        if (PlayerPrefs.GetInt("RunPlayer") != 1)
        {
            PlayerPrefs.SetInt("RunPlayer", 1);
            PlayerPrefs.SetInt("CurrentPlayer", PlayerIndex);


        }
        else
        {
            ActivateStartPlayer();

        }
    }
    void ActivateStartPlayer()
    {
        // A stored index with no matching model leaves every model hidden.
        int Startplayer = PlayerPrefs.GetInt("CurrentPlayer");
        PlayerIndex = Startplayer;
        for (int i = 0; i < GoalKeeperModels.Length; i++)
        {
            Debug.Log("I value==" + i);
            if (i == Startplayer)
            {
                GoalKeeperModels[i].SetActive(true);
            }
            else
            {
                GoalKeeperModels[i].SetActive(false);
            }

        }
    }

    void Update()
    {

    }
}
