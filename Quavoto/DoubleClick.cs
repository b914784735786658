/*
 * Visual logic block, meant to be called repeatedly, that counts mouse presses. On a second quick
 * press it fires double on every call while the button stays down, building a charge that it saves
 * as potenza in PlayerPrefs.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;


[VisualLogicBlock("DoubleClick", "QuavotoBlocks", ParentName = "DoubleClick")]
public class DoubleClick : LogicBlock
{
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("single");
        RegisterOutputTrigger("double");
    }


    [Parameter(VariableType.In, typeof(int), Name = "numeroclick")]
    public Variable numeroclick;

    [Parameter(VariableType.In, typeof(float), Name = "catchTime")]
    public Variable catchTime;

    private float lastClickTime = 0;

    private int clicks = 0;
    private bool dclick = false;

    private float inizio;
    private float fine;

    [EntryTrigger("In")]

    public void In()
    {
      // dclick latches each press so that a held button counts only once. It clears only on
      // release.
      if ((Input.GetMouseButton(0)) == true && dclick == false)
        {
            clicks++;
            lastClickTime = Time.time;
            dclick = true;

        }
      if ((Input.GetMouseButtonUp (0)) == true && Time.time - lastClickTime < (float)catchTime.Value)
        {
            dclick = false;
        }
      // A release more than catchTime after its press clears the count, the charge and the saved
      // power. Only presses released within catchTime build up to 2.
      if ((Input.GetMouseButtonUp (0)) == true && Time.time - lastClickTime > (float)catchTime.Value)
        {
            dclick = false;
            clicks = 0;
            inizio = 0;
            PlayerPrefs.SetInt("potenza", 0);
        }

        // While the second press is held, inizio accumulates frame times, and potenza is that
        // total times 100, capped at 100. For example, 0.3 s held gives 30, and 1 s or more gives
        // 100.
        if(clicks == 2)
        {
            ActivateTrigger("double");
            fine = inizio + Time.deltaTime;
            int potenza = Mathf.RoundToInt(Mathf.Min(fine * 100f, 100f));
            PlayerPrefs.SetInt("potenza", potenza);
            inizio = fine;
            // Releasing the second press clears the count and the charge, so the next press counts
            // as one again.
            if (((Input.GetMouseButtonUp(0)) == true))
            { clicks = 0;
                inizio = 0;
                fine = 0;
                potenza = 0;
                PlayerPrefs.SetInt("potenza", 0); }
              
        }

    }

}
