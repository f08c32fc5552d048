/*
 * Quest milestone progress in order, from not started to claimed, with values numbered 1 to 4.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum MilestoneState {
	NotStarted = 1,
	NotCompleted = 2,
	CompletedNotClaimed = 3,
	Claimed = 4,
    }
}
