/*
 * Lets the user step through an array of models, showing only the one at the current index, and
 * stores that index in PlayerPrefs under "CurrentOpponetPlayer" so it survives between sessions.
 * NextPlayer and PrevPlayer move the index with wrap-around, save it, then show the matching model
 * and hide the rest. Start uses the "RunOnce" flag to tell the first launch from later ones, and
 * restores the saved choice only on later launches.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeOpponetUniform : MonoBehaviour
{
    public GameObject[] GoalKeeperModels;
    public int PlayerIndex;

    public void NextPlayer()
    {
        // Wraps forward: with three models, index 2 goes back to 0.
        if (PlayerIndex < GoalKeeperModels.Length - 1)
        {

            PlayerIndex++;

        }
        else
        {
            PlayerIndex = 0;
        }
        PlayerPrefs.SetInt("CurrentOpponetPlayer", PlayerIndex);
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
            // Wraps backward: with three models, index 0 becomes 2.
            PlayerIndex = GoalKeeperModels.Length - 1;

        }
        PlayerPrefs.SetInt("CurrentOpponetPlayer", PlayerIndex);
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
    void Start()
    {
        // GetInt returns 0 for a missing key, so the first launch takes this branch; it saves the
        // Inspector index and leaves the models as the scene set them.
        if (PlayerPrefs.GetInt("RunOnce") != 1)
        {
            PlayerPrefs.SetInt("RunOnce", 1);
            PlayerPrefs.SetInt("CurrentOpponetPlayer", PlayerIndex);


        }
        else
        {
            ActivateStartPlayer();

        }
    }
    void ActivateStartPlayer()
    {
        // The stored index is not range-checked; if no model has this index, the loop hides every
        // model.
        int Startplayer = PlayerPrefs.GetInt("CurrentOpponetPlayer");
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
