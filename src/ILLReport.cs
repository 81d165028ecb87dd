/*
 * Contract for report types: a single parameterless Init method.
 */
namespace Veldazo
{
    public interface ILLReport
    {
        void Init();
    }
}
