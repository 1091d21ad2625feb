/*
 * Defines a string constant whose value equals its own identifier, so callers reference a name
 * instead of a literal.
 */
namespace TORTEZA.ADExchangeManager
{
    public static class Message
    {
        public const string You_will_be_redirected = "You_will_be_redirected";
    }
}
