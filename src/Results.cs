/*
 * Shows one character's score or item name from GameManager, refreshed every frame. monster
 * chooses the character, and points chooses the score when true or the item name when false.
 */
using UnityEngine;
using UnityEngine.UI;

public class Results : MonoBehaviour
{
    private Text collectText;
    public bool points = true;
    public string monster;

    // Start is called before the first frame update
    void Start()
    {
        collectText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if(points == true)
        {
            // monster must exactly match Swaggy, Toots or Wobby. Any other value hits default and
            // leaves the text as it was.
            switch (monster)
            {
                case "Swaggy":
                    // Scores are ints and need ToString. Item names are strings, which ToMenu
                    // resets to None.
                    collectText.text = GameManager.Instance.swaggyPoints.ToString();
                    break;
                case "Toots":
                    collectText.text = GameManager.Instance.tootsPoints.ToString();
                    break;
                case "Wobby":
                    collectText.text = GameManager.Instance.wobbyPoints.ToString();
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Item names are written as stored, so an empty or null name shows blank text.
            switch (monster)
            {
                case "Swaggy":
                    collectText.text = GameManager.Instance.swaggyItem;
                    break;
                case "Toots":
                    collectText.text = GameManager.Instance.tootsItem;
                    break;
                case "Wobby":
                    collectText.text = GameManager.Instance.wobbyItem;
                    break;
                default:
                    break;
            }
        }
       
    }
}
