/*
 * Holds a player id and converts it to and from the native account JSON under the key playerId.
 */
using System.Collections.Generic;

public class Yodo1User
{
    public string PlayedId;

    public string toJson()
    {
        Dictionary<string, object> json = new Dictionary<string, object>();
        json["playerId"] = PlayedId;
        return Yodo1JSON.JSONObject.Serialize(json);
    }

    /// <summary>
    /// Null when there is no user.
    /// </summary>
    public static Yodo1User getEntityToJson(Dictionary<string, object> dictionary)
    {
        if (dictionary == null)
        {
            return null;
        }
        Yodo1User user = new Yodo1User();
        // A missing or null playerId leaves PlayedId null but still returns a user.
        if (dictionary.ContainsKey("playerId") && dictionary["playerId"] != null)
        {
            user.PlayedId = dictionary["playerId"].ToString();
        }
        return user;
    }
}
