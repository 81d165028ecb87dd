/*
 * Exposes fixed integer error codes 5001 through 5005 as static read-only properties, each getter
 * returning its constant, so every caller compares against the same number.
 */
namespace Veldazo
{
	public class ExceptionDefinitions
	{
		public static int SessionExpiredException
		{
			get { return 5001; }
		}
		public static int AuthorizationException
		{
			get { return 5002; }
		}
        public static int ReconMoveOnLastDayOfMonth
        {
            get { return 5003; }
        }

       
        public static int ReconDeleteImportedSpot
        {
            get { return 5004; }
        }

        public static int ContractPartSaveFailed
        {
            get { return 5005; }
        }
	}
}
