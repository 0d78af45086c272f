public class Yodo1U3dCallback
{
    /// <summary>
    /// Takes the result string. Only the method's name reaches the native side, so it must be a
    /// method of the behaviour handed in with it.
    /// </summary>
    public delegate void onResult(string result);
}
