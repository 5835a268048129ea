/// <summary>
/// How a mission gets unlocked; NotLimit missions are outside the campaign.
/// </summary>
public enum UnlockMethod
{
    NotLimit,
    CampaignLessonOne,
    CampaignLessonTwo,
    CampaignLessonThree,
}
