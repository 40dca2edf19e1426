/*
 * Picks one result rank when the text starts, writes its label and colour, and sets the matching
 * flag on GameManager. If all three characters share the same special, that outranks points.
 * Otherwise totalPoints picks a letter grade.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rank : MonoBehaviour
{
    private Text text;

    // Start is called before the first frame update
    void Start()
    {
        // Runs once in Start. totalPoints was already summed by GameManager before this scene
        // loaded.
        text = GetComponent<Text>();

        // Special checks come first, so three matching bonuses beat any score. A mix of specials
        // falls through to the points checks.
        if (GameManager.Instance.swaggySpecial == "Brutal" && GameManager.Instance.tootsSpecial == "Brutal" && GameManager.Instance.wobbySpecial == "Brutal")
        {
            text.text = "Brutality!!!";
            text.color = Color.red;
            GameManager.Instance.RankBrutality = true;
        }
        else if (GameManager.Instance.swaggySpecial == "Edgy" && GameManager.Instance.tootsSpecial == "Edgy" && GameManager.Instance.wobbySpecial == "Edgy")
        {
            text.text = "Edgelord!!!";
            text.color = Color.magenta;
            GameManager.Instance.RankEdgy = true;
        }
        else if (GameManager.Instance.swaggySpecial == "Sexy" && GameManager.Instance.tootsSpecial == "Sexy" && GameManager.Instance.wobbySpecial == "Sexy")
        {
            text.text = "Hot Stuff ;)";
            text.color = new Color(1, .7f , .7f, 1);
            GameManager.Instance.RankSexy = true;
        }
        else if (GameManager.Instance.swaggySpecial == "Yummy" && GameManager.Instance.tootsSpecial == "Yummy" && GameManager.Instance.wobbySpecial == "Yummy")
        {
            text.text = "Delicious :P";
            text.color = Color.yellow;
            GameManager.Instance.RankYummy = true;
        }
        else if (GameManager.Instance.totalPoints >= 300)
        {
            text.text = "S";
            text.color = Color.magenta;
            GameManager.Instance.RankS = true;
        }
        else if(GameManager.Instance.totalPoints >= 200)
        {
            text.text = "A";
            text.color = Color.red;
            GameManager.Instance.RankA = true;
        }
        else if (GameManager.Instance.totalPoints >= 150)
        {
            text.text = "B";
            text.color = Color.yellow;
            GameManager.Instance.RankB = true;
        }
        else if (GameManager.Instance.totalPoints >= 100)
        {
            text.text = "C";
            text.color = Color.green;
            GameManager.Instance.RankC = true;
        }
        else if (GameManager.Instance.totalPoints >= 1)
        {
            text.text = "D";
            text.color = Color.blue;
            GameManager.Instance.RankD = true;
        }
        else if (GameManager.Instance.totalPoints <= 0)
        {
            text.text = "LOSER!!!";
            text.color = Color.white;
            GameManager.Instance.RankLoser = true;
        }

    }
}
