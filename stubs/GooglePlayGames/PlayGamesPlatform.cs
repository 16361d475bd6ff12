// Stand-in of Google Play Games (GooglePlayGames, and UnityEngine.Social that it backs):
// no sign-in service here. Nobody is signed in unless a test's own call (SignInAllowed) lets a sign-in
// succeed; scores reported are recorded, and a leaderboard shown is remembered.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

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
    public class GameCenterPlatform { }
}

namespace GooglePlayGames.BasicApi
{
    public enum SignInStatus { Success, Canceled }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata { }
}

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = PlayGamesPlatform.SignInAllowed;
            callback?.Invoke(authenticated);
        }
    }

    public class PlayGamesPlatform
    {
        /// <summary>Whether a sign-in succeeds; only a test's own call sets it.</summary>
        public static bool SignInAllowed;

        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();

        public PlayGamesLocalUser localUser { get; } = new PlayGamesLocalUser();

        /// <summary>Leaderboards shown and scores reported: the host's eye.</summary>
        public readonly List<string> leaderboardsShown = new List<string>();
        public readonly List<KeyValuePair<string, long>> reportedScores = new List<KeyValuePair<string, long>>();

        public static PlayGamesPlatform Activate()
        {
            return Instance;
        }

        public void Authenticate(Action<bool> callback, bool silent) { localUser.Authenticate(callback); }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            if (localUser.authenticated) leaderboardsShown.Add(leaderboardId);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) reportedScores.Add(new KeyValuePair<string, long>(board, score));
            callback?.Invoke(ok);
        }

        /// <summary>Back to a fresh start: nobody signed in, nothing reported.</summary>
        public static void Reset()
        {
            SignInAllowed = false;
            Instance = new PlayGamesPlatform();
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static GooglePlayGames.PlayGamesPlatform Active { get { return GooglePlayGames.PlayGamesPlatform.Instance; } }

        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
    }
}
