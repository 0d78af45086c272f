// Stand-in of the SDK's Java class UnityYodo1Community, a game service that is not rebuilt: it keeps
// achievements, scores and cloud saves, and refuses every activation code.
using System;
using System.Collections.Generic;

namespace Android
{
    public class UnityYodo1Community
    {
        public static readonly UnityYodo1Community instance = new UnityYodo1Community();

        public readonly HashSet<string> unlocked = new HashSet<string>();
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        readonly Dictionary<string, int> steps = new Dictionary<string, int>();
        readonly Dictionary<string, string> saves = new Dictionary<string, string>();

        public void achievementsOpen() { Console.WriteLine("UnityYodo1Community: show achievements"); }

        public void achievementsUnlock(string achievement) { unlocked.Add(achievement); }

        public void achievementsUnlock(string achievement, int step)
        {
            int done;
            steps.TryGetValue(achievement, out done);
            steps[achievement] = done + step;
        }

        public void getAchievementSteps(string gameObjectName, string callbackName) { UnityPlayer.Answer(gameObjectName, callbackName, steps); }

        public void leaderboardOpen() { Console.WriteLine("UnityYodo1Community: show leaderboard"); }

        public void scoreUpdate(string scoreId, long score) { scores[scoreId] = score; }

        public void cloudSave(string name, string value) { saves[name] = value; }

        public void cloudLoad(string name, string gameObjectName, string callbackName)
        {
            string value;
            saves.TryGetValue(name, out value);
            UnityPlayer.UnitySendMessage(gameObjectName, callbackName, value ?? string.Empty);
        }

        public void cloudDelete(string name) { saves.Remove(name); }

        public void verifyActivationcode(string activationCode, string gameObjectName, string callbackName)
        {
            Console.WriteLine("UnityYodo1Community: activation code " + activationCode + " refused");
            UnityPlayer.Answer(gameObjectName, callbackName, new { code = 0 });
        }
    }
}
