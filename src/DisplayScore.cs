/*
 * Scores how close the tray's output voltage comes to the target, once per insertion. It then
 * shows the percentage, swaps the material's instruction texture and plays a feedback clip chosen
 * by score band and by which side of the target the output lies. When activate goes false, the
 * display returns to the first texture so the next insertion is scored again.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayScore : MonoBehaviour
{

    public Text Score;
    public Material Material;
    /// <summary>
    /// Needs at least four textures: 0 for idle, 1 for a score of 93 or more, 2 for below the
    /// target and 3 for above it. ClipFeedback needs six clips.
    /// </summary>
    public Texture2D[] Instruction_Texture;
    public AudioSource AudioFeedback;
    public AudioClip[] ClipFeedback;
    float playerScore;
    bool isSuperior;
    /// <summary>
    /// Set on the first frame that activate is true, so the score and sound happen only once per
    /// insertion.
    /// </summary>
    bool already_played;

    void Start()
    {
        Material.mainTexture = Instruction_Texture[0];
    }

    void Update()
    {
        if ((PlugScript.activate) == true)
        {
            if (already_played == false)
            {
                already_played = true;
                // Substring(3) strips the "Vo=" prefix that PlugScript puts on Vout, leaving the
                // number.
                if (ChangementValeur.voud > float.Parse(PlugScript.Vout.Substring(3)))
                {
                    playerScore = float.Parse(PlugScript.Vout.Substring(3)) / ChangementValeur.voud * 100;
                    isSuperior = false;

                }
                else
                {
                    // Above the target, the excess is mirrored. A target of 2.5 V and an output of
                    // 3.0 V give |2 - 1.2| × 100 = 80, the same score as 2.0 V below the target,
                    // which gives 2.0/2.5 × 100 = 80.
                    playerScore = System.Math.Abs((2 - float.Parse(PlugScript.Vout.Substring(3)) / ChangementValeur.voud) * 100);
                    isSuperior = true;
                }


                // Keeps only the digits before the decimal point, so 87.9 becomes "87%".
                var numbers = playerScore.ToString().Trim().Split('.');
                Score.text = numbers[0] + "%";

                if (playerScore >= 93)
                {
                    Material.mainTexture = Instruction_Texture[1];
                    AudioFeedback.clip = ClipFeedback[0];
                    AudioFeedback.Play();
                }
                else if (playerScore < 93 && playerScore > 80 && isSuperior == false)
                {
                    Material.mainTexture = Instruction_Texture[2];
                    AudioFeedback.clip = ClipFeedback[1];
                    AudioFeedback.Play();
                }
                else if (playerScore < 93 && playerScore > 80 && isSuperior == true)
                {
                    Material.mainTexture = Instruction_Texture[3];
                    AudioFeedback.clip = ClipFeedback[1];
                    AudioFeedback.Play();
                }
                else if (playerScore <= 80 && playerScore > 70 && isSuperior == true)
                {
                    Material.mainTexture = Instruction_Texture[3];
                    AudioFeedback.clip = ClipFeedback[2];
                    AudioFeedback.Play();
                }
                else if (playerScore <= 80 && playerScore > 70 && isSuperior == false)
                {
                    Material.mainTexture = Instruction_Texture[2];
                    AudioFeedback.clip = ClipFeedback[3];
                    AudioFeedback.Play();
                }
                else if (playerScore <= 70 && isSuperior == true)
                {
                    Material.mainTexture = Instruction_Texture[3];
                    AudioFeedback.clip = ClipFeedback[4];
                    AudioFeedback.Play();
                }
                // A separate if, not else-if, so it can override the result picked above.
                if (playerScore <= 70 && isSuperior == false)
                {
                    Material.mainTexture = Instruction_Texture[2];
                    AudioFeedback.clip = ClipFeedback[5];
                    AudioFeedback.Play();
                }
            }
        }
        else
        {
            already_played = false;
            Score.text = "";
            Material.mainTexture = Instruction_Texture[0];
        }
    }
}
