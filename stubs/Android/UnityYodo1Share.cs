// Stand-in of the SDK's Java class UnityYodo1Share, a share service that is not rebuilt: it keeps
// what was shared and answers that it was shared.
using System.Collections.Generic;

namespace Android
{
    public class UnityYodo1Share
    {
        public static readonly UnityYodo1Share instance = new UnityYodo1Share();

        public readonly List<string> shared = new List<string>();

        public void share(string gameObjectName, string callbackName, string param)
        {
            shared.Add(param);
            UnityPlayer.Answer(gameObjectName, callbackName, new { code = 1 });
        }
    }
}
