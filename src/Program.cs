using UnityEngine;

public class Program : MonoBehaviour
{
    public static bool isCounted;
    public static bool isXML;
    public static int[] one;
    public int[] nine;

    // Use this for initialization
    void Start () {
        isCounted = false;
        isXML = true;
        one = new int[9];
        nine = new int[9];
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once per death; isCounted is cleared only when the player is alive again.
        if (_LifeLeft.isDead && !isCounted)
        {
            isXML = true;
            // After an ascending sort one[0] is the lowest score, so a new score replaces only the
            // worst entry.
            System.Array.Sort(one);
            if (shoot.Score > one[0])
            {
                one[0] = shoot.Score;
            }
            // Sorted again and reversed so the list is highest first, e.g. {3,9,5} becomes
            // {9,5,3}.
            System.Array.Sort(one);
            System.Array.Reverse(one);
            for (int i = 0; i < one.Length; i++)
            {
                // Assumes EQMStoreData has at least as many slots as one (nine).
                _GameSaveLoad.myData._iUser.EQMStoreData[i] = one[i];
                nine[i] = one[i];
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
