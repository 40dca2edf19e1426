/*
 * Holds each character's points, item name and special tag, plus the rank flags, in one instance
 * that survives scene loads. Other scripts read and write these fields through Instance. Update
 * recomputes allRank and totalPoints every frame, so anything written to those two is overwritten.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public int swaggyPoints;
    public string swaggyItem;
    public string swaggySpecial;

    public int tootsPoints;
    public string tootsItem;
    public string tootsSpecial;

    public int wobbyPoints;
    public string wobbyItem;
    public string wobbySpecial;

    public int totalPoints;

    public bool RankS;
    public bool RankA;
    public bool RankB;
    public bool RankC;
    public bool RankD;
    public bool RankLoser;

    public bool RankBrutality;
    public bool RankEdgy;
    public bool RankSexy;
    public bool RankYummy;

    public bool allRank;

    void Awake()
    {
        MakeSingleton();
    }
    void MakeSingleton()
    {
        // A later copy, such as one in a reloaded scene, is destroyed so that the first instance
        // and its data survive.
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    void Update()
    {
        // Rank only sets these flags to true, and ToMenu does not reset them, so they build up
        // across runs until all ten hold.
        if(RankS && RankA && RankB && RankC && RankD && RankLoser && RankBrutality && RankEdgy && RankSexy && RankYummy)
        {
            allRank = true;
        }
        else
        {
            allRank = false;
        }
        
        totalPoints = swaggyPoints + tootsPoints + wobbyPoints;
    }
}
