// Stand-in for the sign-in and scores service's platform (GooglePlayGames.PlayGamesPlatform): a local player
// signs in; scores, achievement progress, increments and the screens asked for are recorded; no network.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        /// <summary>Set only by a test or the example: makes sign-in answer false.</summary>
        public static bool FailSignIn;
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
        public readonly Dictionary<string, double> Progress = new Dictionary<string, double>();
        public readonly Dictionary<string, int> Increments = new Dictionary<string, int>();
        public readonly List<string> Screens = new List<string>();
        readonly LocalUser user = new LocalUser();

        static PlayGamesPlatform()
        {
            Simulator.Resetting += () =>
            {
                FailSignIn = false;
                Instance.user.authenticated = false;
                Instance.Scores.Clear();
                Instance.Progress.Clear();
                Instance.Increments.Clear();
                Instance.Screens.Clear();
            };
        }

        public ILocalUser localUser { get { return user; } }

        public void SignOut()
        {
            Console.WriteLine("PlayGames SignOut");
            user.authenticated = false;
        }

        /// <summary>
        /// The plugin sends reports to the service; here nothing leaves the process: the answer is
        /// only whether the local player is signed in, and the callback runs before the call
        /// returns.
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("PlayGames ReportScore " + board + " " + score + " answered " + user.authenticated);
            if (user.authenticated) Scores[board] = score;
            callback(user.authenticated);
        }

        public void ReportProgress(string achievement, double progress, Action<bool> callback)
        {
            Console.WriteLine("PlayGames ReportProgress " + achievement + " " + progress + " answered " + user.authenticated);
            if (user.authenticated) Progress[achievement] = progress;
            callback(user.authenticated);
        }

        public void IncrementAchievement(string achievement, int steps, Action<bool> callback)
        {
            Console.WriteLine("PlayGames IncrementAchievement " + achievement + " " + steps + " answered " + user.authenticated);
            if (user.authenticated)
            {
                int total;
                Increments.TryGetValue(achievement, out total);
                Increments[achievement] = total + steps;
            }
            callback(user.authenticated);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("PlayGames ShowAchievementsUI");
            Screens.Add("Achievements");
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("PlayGames ShowLeaderboardUI");
            Screens.Add("Leaderboard");
        }

        class LocalUser : ILocalUser
        {
            internal bool authenticated;

            public void Authenticate(Action<bool> callback)
            {
                authenticated = !FailSignIn;
                Console.WriteLine("PlayGames Authenticate " + authenticated);
                callback(authenticated);
            }

            /// <summary>
            /// Fixed values here, where the plugin gives the signed-in account's own name and id.
            /// </summary>
            public string userName { get { return authenticated ? "Local Player" : ""; } }
            public string id { get { return authenticated ? "local" : "0"; } }
            public bool underage { get { return false; } }
        }
    }
}
