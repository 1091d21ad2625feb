/// <summary>
/// Static class with a private flag and an empty Initialize method.
/// </summary>
internal class Module1
{
    private static bool initialized;
    internal static void Initialize()
    {
    }
}
