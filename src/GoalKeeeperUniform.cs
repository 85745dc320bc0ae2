using UnityEngine;

public class GoalKeeeperUniform : MonoBehaviour
{
    public Texture[] _UniformMetrials;
    public GameObject _GoalKeeprMesh;
    // Start is called before the first frame update
    void Start()
    {

        Debug.Log(" cURRENT LAYER UNI="+ _GoalKeeprMesh.GetComponent<SkinnedMeshRenderer>().materials[2].name);

        // The saved CurrentPlayer value, 0 if never saved, picks the texture and must be within
        // _UniformMetrials.
        _GoalKeeprMesh.GetComponent<SkinnedMeshRenderer>().materials[2].mainTexture = _UniformMetrials[PlayerPrefs.GetInt("CurrentPlayer")];
    }

    // Update is called once per frame
    void Update()
    {

    }
}
