/*
 * Shows one character's special tag from GameManager as coloured text. monster chooses the
 * character, and the text is refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Special : MonoBehaviour
{
    private Text text;
    public string monster;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // monster must be exactly Swaggy, Toots or Wobby. Any other value leaves the text
        // untouched.
        switch (monster)
        {
            case "Swaggy":
                // The special is the Items bonus that the Swaggy script copies in. ToMenu resets
                // it to No.
                switch (GameManager.Instance.swaggySpecial)
                {
                    // No is shown as Nop in white. A tag not listed here hits default and keeps
                    // the last text and colour.
                    case "No":
                        text.text = "Nop";
                        text.color = Color.white;
                        break;
                    case "Brutal":
                        text.text = "Brutal";
                        text.color = Color.red;
                        break;
                    case "Edgy":
                        text.text = "Edgy";
                        text.color = Color.magenta;
                        break;
                    case "Sexy":
                        text.text = "Sexy";
                        // These colours match the ones Rank uses for the same specials, for
                        // example pink (1, 0.7, 0.7) for Sexy and red for Brutal.
                        text.color = new Color (1, .7f, .7f, 1) ;
                        break;
                    case "Yummy":
                        text.text = "Yummy";
                        text.color = Color.yellow;
                        break;

                    default:
                        break;
                }
                break;
            case "Toots":
                // Same mapping as the Swaggy branch, reading tootsSpecial. A change to labels or
                // colours has to be repeated in all three branches.
                switch (GameManager.Instance.tootsSpecial)
                {
                    case "No":
                        text.text = "Nop";
                        text.color = Color.white;
                        break;
                    case "Brutal":
                        text.text = "Brutal";
                        text.color = Color.red;
                        break;
                    case "Edgy":
                        text.text = "Edgy";
                        text.color = Color.magenta;
                        break;
                    case "Sexy":
                        text.text = "Sexy";
                        text.color = new Color(1, .7f, .7f, 1);
                        break;
                    case "Yummy":
                        text.text = "Yummy";
                        text.color = Color.yellow;
                        break;

                    default:
                        break;
                }
                break;
            case "Wobby":
                // Same mapping again, reading wobbySpecial.
                switch (GameManager.Instance.wobbySpecial)
                {
                    case "No":
                        text.text = "Nop";
                        text.color = Color.white;
                        break;
                    case "Brutal":
                        text.text = "Brutal";
                        text.color = Color.red;
                        break;
                    case "Edgy":
                        text.text = "Edgy";
                        text.color = Color.magenta;
                        break;
                    case "Sexy":
                        text.text = "Sexy";
                        text.color = new Color(1, .7f, .7f, 1);
                        break;
                    case "Yummy":
                        text.text = "Yummy";
                        text.color = Color.yellow;
                        break;

                    default:
                        break;
                }
                break;
            default:
                break;
        }

    }
}
