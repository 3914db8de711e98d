using GalviDex.Platform.Business;
using GalviDex.Platform.WTEntities;
using Ninject;
using Ninject.Parameters;

namespace GalviDex.Platform
{
    /// <summary>
    /// Makes the facades and forms, with what their constructors take, from one Ninject kernel
    /// over BusinessModule.
    /// </summary>
    public static class LanriNorApp
    {
        private static readonly IKernel kernel = new StandardKernel(new BusinessModule());

        public static T GetInstance<T>(params IParameter[] parameters)
        {
            return kernel.Get<T>(parameters);
        }

        /// <summary>
        /// Whether the licence engine has the module OBRETIX (WT), or NC, registered.
        /// </summary>
        public static bool ModuleLicenseWT
        {
            get { return ModuleLicense.GetYetRegisteredList().Contains("OBRETIX"); }
        }

        public static bool ModuleLicenseNC
        {
            get { return ModuleLicense.GetYetRegisteredList().Contains("NC"); }
        }
    }
}
