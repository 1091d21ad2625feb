/// <summary>
/// Holds one internal static Initialize method whose body is empty.
/// </summary>
class Module1
{
    static internal void Initialize()
    {

    }
}
