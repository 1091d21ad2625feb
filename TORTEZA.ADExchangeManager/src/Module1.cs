/// <summary>
/// Holds one internal static method whose body is empty, so calling it has no effect.
/// </summary>
class Module1
{
    internal static void DoNothing()
    {

    }
}
