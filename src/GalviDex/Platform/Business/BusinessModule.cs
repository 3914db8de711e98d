using AutoMapper;
using Ninject.Modules;
using LanriNor.Business.Interfaces;
using GalviDex.Platform.Business.BusinessFacade;
using GalviDex.Platform.Business.Mappings;

namespace GalviDex.Platform.Business
{
    public class BusinessModule : NinjectModule
    {
        public override void Load()
        {
            // Each facade is one instance per kernel, shared by every consumer, so it must
            // tolerate concurrent calls.
            Bind<IUserService>().To<UserFacade>().InSingletonScope();
            Bind<IRoleService>().To<RoleFacade>().InSingletonScope();
            Bind<ISentinelServerService>().To<SentinelServerFacade>().InSingletonScope();
            Bind<IRCSettingsService>().To<RCSettingsFacade>().InSingletonScope();
            Bind<ILicenseService>().To<LicenseFacade>().InSingletonScope();
            Bind<IExpertService>().To<ExpertFacade>().InSingletonScope();

            // Profiles are added to AutoMapper's static Mapper, so they apply process-wide rather
            // than through the Ninject kernel; the static Mapper is initialized once per process.
            Mapper.Initialize(cfg =>
            {
                cfg.AddProfile<RoleMapping>();
                cfg.AddProfile<UserMapping>();
                cfg.AddProfile<DataRowMapping>();
            });
        }
    }
}
