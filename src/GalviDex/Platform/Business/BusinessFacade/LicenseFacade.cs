/*
 * Builds and updates the models for two licence dialogs: one lists registered and available
 * modules, the other accepts licence codes that are typed or pasted. GetModel and Refresh pick the
 * typed overload from the generic type. LicenseAdd counts rejected codes in the model, and once
 * IllegalLicenseCount exceeds MaxILic, adding stops and Refresh shows an error. Feedback appears
 * in WTForms message boxes with localized texts that fall back to English defaults.
 */
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;
using System.Linq;

namespace GalviDex.Platform.Business.BusinessFacade
{
    public class LicenseFacade : BaseBusinessFacade, ILicenseService
    {
        #region Service2ViewModel

        /// <summary>
        /// The params list is ignored. T must be exactly one of the two model types, because a
        /// subclass fails the equality test and throws.
        /// </summary>
        public T GetModel<T>(params object[] list) where T : BaseModel
        {
            if (typeof(T) == typeof(LicenseControlModel))
            {
                return (T)GetLicenseControlModel();
            }
            if (typeof(T) == typeof(LicenseAddModel))
            {
                return (T)GetLicenseAddModel();
            }
            throw new System.NotSupportedException();
        }

        public T Refresh<T>(T model) where T : BaseModel
        {
            if (typeof(T) == typeof(LicenseControlModel))
            {
                // Casting through object lets the generic T become the concrete model type. The
                // result is cast back to T.
                return (T)Refresh((LicenseControlModel)(object)model);
            }
            if (typeof(T) == typeof(LicenseAddModel))
            {
                return (T)Refresh((LicenseAddModel)(object)model);
            }
            throw new System.NotSupportedException();
        }

        #endregion

        #region LicenseControlModel

        private BaseModel GetLicenseControlModel()
        {
            var lcm = new LicenseControlModel();
            return Refresh(lcm);
        }

        #endregion

        #region LicenseAddModel

        private BaseModel GetLicenseAddModel()
        {
            // A new add model starts with an empty code and then passes the error-limit check in
            // Refresh.
            var lm = new LicenseAddModel
            {
                TxtCode = string.Empty
            };
            return Refresh(lm);
        }

        #endregion

        #region LicenseControlModel

        /// <summary>
        /// Aktualisiert die Daten
        /// </summary>
        public BaseModel Refresh(LicenseControlModel model)
        {
            // The module licences are refreshed first so both lists below reflect the current
            // registration. Hardware protection is set only when the OBRETIX or NC module is
            // licensed.
            ModuleLicense.Refresh();

            if (Platform.LanriNorApp.ModuleLicenseWT || Platform.LanriNorApp.ModuleLicenseNC)
            {
                WTLicense.SetHWProtSWLic(Platform.LanriNorApp.ModuleLicenseWT, Platform.LanriNorApp.ModuleLicenseNC);
            }

            model.Licenses = ModuleLicense.GetYetRegisteredList();
            model.AvLicenses = ModuleLicense.GetNonRegisteredList();

            return model;
        }
        #endregion

        #region LicenseAddModel

        /// <summary>
        /// Aktualisiert die Daten
        /// </summary>
        public BaseModel Refresh(LicenseAddModel model)
        {
            // The test is strictly greater than, so with MaxILic 3 the warning appears from the
            // fourth wrong code on.
            if (model.IllegalLicenseCount > model.MaxILic)
            {
                WTForms.ShowErrorMessageBox(
                    WTApplication.WTLang.GetMsgSafe(311,
                        "You tried to enter too many wrong license codes. LanriNor must be restarted."));
            }
            return model;
        }
        #endregion

        #region LicenseControl

        public LicenseControlModel LicenseControl(LicenseControlModel model)
        {
            return model;
        }
        #endregion
        #region LicenseAdd

        public LicenseAddModel LicenseAdd(LicenseAddModel model)
        {
            // Past the limit, failure is returned without reading the code. An empty code returns
            // with IsSuccessful unchanged.
            if (model.IllegalLicenseCount > model.MaxILic)
            {
                model.IsSuccessful = false;
                return model;
            }

            if (string.IsNullOrEmpty(model.TxtCode))
            {
                return model;
            }

            // A code is valid when GetModuleName returns a name. It is stored together with the
            // codes it cancels, and the field is cleared for the next entry.
            string addName = ModuleLicense.GetModuleName(model.TxtCode);
            if (!string.IsNullOrEmpty(addName))
            {
                Licenses.AddLicense(model.TxtCode, ModuleLicense.GetCancelledCodes(model.TxtCode));
                ShowLicensesAddedBox(addName);
                model.TxtCode = string.Empty;
                model.IsSuccessful = true;
            }
            else
            {
                ShowIllegalLicMessage();
                model.IllegalLicenseCount++;
                model.IsSuccessful = false;
            }
            return model;
        }

        public LicenseAddModel LicensePaste(LicenseAddModel model)
        {
            try
            {
                // Each clipboard licence is added along with its cancelled codes, and the
                // confirmation lists the module names one per line. Licences added before a
                // WTIllegalLicenseException stay added.
                var currLic = ModuleLicense.GetClipboardLicenses(false);
                foreach (var license in currLic)
                {
                    Licenses.AddLicense(license.Key, ModuleLicense.GetCancelledCodes(license.Key));
                }
                ShowLicensesAddedBox(string.Join(System.Environment.NewLine, currLic.Values.ToArray()));
                model.IsSuccessful = true;
                return model;
            }
            catch (WTIllegalLicenseException)
            {
                WTForms.ShowInfoMessageBox(
                    string.Format(
                        WTApplication.WTLang.GetMsgSafe(312,
                            "No valid license information could be found in the clipboard.")));
                model.IsSuccessful = false;
                return model;
            }
        }

        #endregion

        #region Dialogues

        private void ShowIllegalLicMessage()
        {
            WTForms.ShowErrorMessageBox(
                string.Format(WTApplication.WTLang.GetMsgSafe(309, "The License you entered could not be added!")));
        }

        private void ShowLicensesAddedBox(string moduleName)
        {
            // {0} receives one module name, or several joined by line breaks.
            WTForms.ShowInfoMessageBox(string.Format(WTApplication.WTLang.GetMsgSafe(310, "Added / updated License for\n{0}"), moduleName));
        }
        #endregion
    }
}
