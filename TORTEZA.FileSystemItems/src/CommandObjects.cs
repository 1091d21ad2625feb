/*
 * Exposes one public string constant, EnvironmentVarName, and has no other members.
 */
namespace TORTEZA.FileSystemItems
{
    public class CommandObjects
    {
        public const string EnvironmentVarName = "Command Line Argument";
    }
}
