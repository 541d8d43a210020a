// Stand-in for the Unity engine's Social API and Game Center (a sign-in service, not rebuilt):
// the local user is never signed in and every request answers false.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public static class GameCenterPlatform
	{
		public static void ResetAllAchievements(Action<bool> callback) { callback(false); }
		/// <summary>
		/// Does nothing here; Unity's toggles the iOS completion banner.
		/// </summary>
		public static void ShowDefaultAchievementCompletionBanner(bool value) { }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class SignedOutUser : SocialPlatforms.ILocalUser
		{
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback(false); }
		}

		public static SocialPlatforms.ILocalUser localUser { get; } = new SignedOutUser();
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
	}
}
