namespace Veldazo
{
    /// <summary>ILLUIControl is an interface class to be implemented by a UI control base class
    /// ReadOnly property (used to selectively enable or disable objects in a given pane
    /// </summary>
    public interface ILLUIControl
    {

        bool ReadOnly
        {
            get;
            set;
        }
        /// <summary>
        /// TabStop is settable alongside ReadOnly so keyboard focus can be managed too.
        /// </summary>
        bool TabStop
        {
            get;
            set;
        }

    }
}
