/// <summary>
/// Settings that InitYodo1U3dSDK serializes to JSON for native startup.
/// </summary>
public class Yodo1U3dInitConfig
{
    public string AppKey;
    public string RegionCode;
    public Yodo1U3dConstants.GameType GameType;
}
