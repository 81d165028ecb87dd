/*
 * Contract for an object exposing a read-write XMLStore string property.
 */
namespace Veldazo
{
    public interface ILLXMLStore
    {
        string XMLStore { get; set; }
    }
}
