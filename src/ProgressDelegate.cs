/*
 * Delegate type for progress callbacks that receive one text detail.
 */
namespace Veldazo
{
    public delegate void ProgressDelegate(string detail);
}
