/*
 * Holds an internal class whose static Initialize method has an empty body, so calling it does
 * nothing.
 */
namespace ObnoVo.Types
{
    internal class Module1
    {
        internal static void Initialize()
        {
        }
    }

}
