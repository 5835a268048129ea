/// <summary>
/// How a mission gets unlocked; NotLimit missions are outside the campaign.
/// </summary>
public enum UnlockMethod
{
    NotLimit,
    CampaignLessonOne,
    CampaignLessonTwo,
    CampaignLessonThree,
    // A campaign mission past the lessons: it enters the save locked, and the mission before it unlocks it.
    Campaign,
}
