/*
 * Tracks a three-star mission: one objective per star, worked through in order, with CurrentStar
 * counting completed stars. SetMission stores copies of the three objective assets, so progress
 * does not change the shared assets. InitDetail picks the objective for CurrentStar, caps block
 * difficulty and fills MissionCounterUI. UpdateProgress adds counts that match the current
 * objective's type, moves to the next star on completion and ends the game as a win after the
 * third.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class MissionTracker : MonoBehaviour
{
    public MissionObjective CurrentObjective;
    
    private MissionObjective Star1_Objective;
    private MissionObjective Star2_Objective;
    private MissionObjective Star3_Objective;

    public int CurrentStar = 0;

    private MissionCounterUI UI;

    private void Start()
    {
        // Passing true also finds the panel while it is inactive.
        UI = FindObjectOfType<MissionCounterUI>(true);
        
        // InitDetail runs from both Start and SetMission and does nothing until the UI is found
        // and all three objectives are set, so whichever call comes last fills the panel.
        InitDetail();
    }

    public void SetMission(MissionObjective star1, MissionObjective star2, MissionObjective star3)
    {
        Star1_Objective = Instantiate(star1);
        Star2_Objective = Instantiate(star2);
        Star3_Objective = Instantiate(star3);
        
        InitDetail();
        UpdateProgress(0f, MissionObjectiveType.NONE);
    }

    public void InitDetail()
    {
        if (UI == null)
            return;
        
        // With CurrentStar 3 no case matches, so the third objective stays current and the panel
        // shows it full with three stars.
        if (Star1_Objective != null && Star2_Objective != null && Star3_Objective != null)
        {
            switch (CurrentStar)
            {
                case 0:
                    CurrentObjective = Star1_Objective;
                    break;
                
                case 1:
                    CurrentObjective = Star2_Objective;
                    break;

                case 2:
                    CurrentObjective = Star3_Objective;
                    break;
            }
            // The current objective's difficulty caps the blocks that the run loads from now on.
            LevelController.instance.SetCurrentMaxBlockDifficulty(CurrentObjective.CurrentDifficulty());
            
            UI.MissionTitle.SetText(DataCenter.Instance.GetStageMissionData(DataCenter.Instance.stageMissionSelected).Title);
            UI.MissionTitle.text += "\n";
            UI.MissionTitle.text += "Mission";
            
            UI.SetDetail(CurrentObjective.ObjectiveType, CurrentObjective.Target);
            UI.ProgressBar.value = CurrentObjective.progress / CurrentObjective.Target;
            UI.ProgressText.SetText($"{Mathf.FloorToInt(CurrentObjective.progress).ToString()} / {Mathf.FloorToInt(CurrentObjective.Target).ToString()}");
            UI.SetStarCount(CurrentStar);
        }
    }
    
    public void UpdateProgress(float count, MissionObjectiveType type)
    {
        if (type == MissionObjectiveType.NONE)
            return;
        
        if (UI == null)
            return;
        
        if (type.Equals(CurrentObjective.ObjectiveType))
        {
            // Progress is capped at Target: with Target 10, progress 8 and count 5, the sum 13 is
            // not below 10, so progress becomes 10 and the star is earned below.
            if(CurrentObjective.progress + count < CurrentObjective.Target)
                CurrentObjective.progress += count;
            else
                CurrentObjective.progress = CurrentObjective.Target;
            LevelController.instance.SetCurrentMaxBlockDifficulty(CurrentObjective.CurrentDifficulty());
        }
        
        if (CurrentStar < 3)
        {
            if (type.Equals(CurrentObjective.ObjectiveType))
            {
                UI.UpdateProgress(CurrentObjective.progress, CurrentObjective.Target);
            }
                
            if (CurrentObjective.progress >= CurrentObjective.Target)
            {
                DataCenter.Instance.SetMissionStar(true);
                
                ++CurrentStar;
                
                if (CurrentStar == 1)
                    CurrentObjective = Star2_Objective;
                
                if (CurrentStar == 2)
                    CurrentObjective = Star3_Objective;
                
                InitDetail();
                // The last objective reached is the mission's goal.
                if (CurrentStar == 3)
                    TriggerWin();
            }
            else
            {
                UI.SetStarCount(CurrentStar);
            }
        }
        else
        {
            // Once all three stars are earned, any further call with a type other than NONE
            // reports false to DataCenter and leaves progress alone.
            DataCenter.Instance.SetMissionStar(false);
        }
    }

    public void TriggerWin()
    {
        FindObjectOfType<GameplayManager>().GameEnd(true, true, DataCenter.Instance.stageMissionSelected);
    }
}
