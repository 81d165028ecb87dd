/*
 * Contract exposing a read-only help text and a help name.
 */
namespace Veldazo
{
    public interface ILLHelp
    {
        string HelpString { get; }
        string HelpName { get; }
    }
}
