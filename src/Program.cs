using UnityEngine;

public class Program : MonoBehaviour
{
    public static bool isCounted;
    public static bool isXML;
    public static int[] bestScores;
    public int[] nine;

    // Use this for initialization
    void Start () {
        isCounted = false;
        isXML = true;
        bestScores = new int[9];
        nine = new int[9];
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once per death; isCounted is cleared only when the player is alive again.
        if (_LifeLeft.isDead && !isCounted)
        {
            isXML = true;
            // After an ascending sort bestScores[0] is the lowest score, so a new score replaces only
            // the worst entry.
            System.Array.Sort(bestScores);
            if (shoot.Score > bestScores[0])
            {
                bestScores[0] = shoot.Score;
            }
            // Sorted again and reversed so the list is highest first, e.g. {3,9,5} becomes
            // {9,5,3}.
            System.Array.Sort(bestScores);
            System.Array.Reverse(bestScores);
            for (int i = 0; i < bestScores.Length; i++)
            {
                // Assumes EQMStoreData has at least as many slots as bestScores (nine).
                _GameSaveLoad.myData._iUser.EQMStoreData[i] = bestScores[i];
                nine[i] = bestScores[i];
            }
            isCounted = true;
        }
        Debug.Log(shoot.ScoreList[0]);
        // Clearing the flags while alive lets the next death record a score again.
        if (!_LifeLeft.isDead)
        {
            isCounted = false;
            isXML = false;
        }
    }
}
