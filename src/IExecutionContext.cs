/*
 * Contract pairing InitialiseUser, which takes user id, name and date formats, with getters for
 * the id and formats.
 */
namespace Veldazo
{
    public interface IExecutionContext
    {
        void InitialiseUser(int userOid, string userName, string dateEditFormat, string dateDisplayFormat);
        string GetDateEditFormat();
        string GetDateDisplayFormat();
        int GetUserOid();
    }
}
