/*
 * An empty base class from which the business services derive.
 */
namespace GalviDex.Platform.Business.BusinessService
{
    public class BaseBusinessService
    {
        public BaseBusinessService() { }
    }
}
