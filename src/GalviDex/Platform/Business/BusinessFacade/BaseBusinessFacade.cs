/*
 * Empty base class that the business facades derive from.
 */
using GalviDex.Base;

namespace GalviDex.Platform.Business.BusinessFacade
{
	public class BaseBusinessFacade
	{
		#region Constructor
		public BaseBusinessFacade()
		{
		}
		#endregion
	}
}
