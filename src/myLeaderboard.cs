/*
 * Reports the saved distance score to the "myLeader" board and fills in the player's rank, score
 * and name from the platform. The chain runs from LoadLocalUserScore to SettingMyScore, then
 * through Social.LoadUsers to SettingMyUser. If game services are not ready, Start only calls Init
 * and nothing is shown.
 */
using System;
using Ez.DataManager;
using EasyMobile;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class myLeaderboard : MonoBehaviour
{
	public RawImage[] ArrayAvatarsGO;
	public Text[] ArrayNamesGO;
	public Text[] ArrayTextScoreData;
	public string[] ArrayUsers;
	public Text Text_LeaderboardName;
	public Text Text_MyRank;
	public Text Text_MyName;
	public Text Text_MyScore;
	public RawImage RawImage_I_MePhoto;

	void Start()
	{
		if (Social.localUser.authenticated)
		{
		}
		if (GameServices.IsInitialized())
		{
			GameServices.ReportScore((long)EzDataManager.Instance.MyGlob_SCORE_DISTANCE, "myLeader", null);
			GameServices.LoadLocalUserScore("myLeader", new Action<string, IScore>(SettingMyScore));
		}
		else
		{
			GameServices.Init();
		}
	}

	public void SettingMyScore(string leaderboardName, IScore score)
	{
		Text_LeaderboardName.text = leaderboardName;
		// A player with no score on the board yet gets none back, so there is no rank to show.
		if (score == null)
		{
			return;
		}
		Text_MyRank.text = score.rank.ToString();
		Text_MyScore.text = score.value.ToString();
		// ArrayUsers needs at least one slot; only its first entry is set.
		ArrayUsers[0] = score.userID;
		Social.LoadUsers(ArrayUsers, new Action<IUserProfile[]>(SettingMyUser));
	}

	public void SettingMyUser(IUserProfile[] idArray)
	{

		if (idArray.Length > 0)
		{
			// With several profiles, the last one's name is the one left shown.
			foreach (IUserProfile iUserProfile in idArray)
			{
				Text_MyName.text = iUserProfile.userName;
			}
		}
		else
		{
			Debug.Log("array empty");
		}
	}
}
