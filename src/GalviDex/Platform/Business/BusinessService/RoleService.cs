/*
 * A role business service that has only a parameterless constructor.
 */
namespace GalviDex.Platform.Business.BusinessService
{
    public class RoleService : BaseBusinessService
    {
        public RoleService() { }
    }
}
