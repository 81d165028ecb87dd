/*
 * Delegate type for a callback that receives one untyped object argument.
 */
namespace Veldazo
{
    public delegate void Callback(object callbackObject);
}
