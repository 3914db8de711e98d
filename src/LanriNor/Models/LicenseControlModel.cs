/*
 * Holds two lists of license strings, Licenses and AvLicenses, for binding; both are null until
 * assigned. The model notifies only when a whole list is replaced; changes made inside an assigned
 * list are not reported by this class.
 */
using System.Collections.Generic;

namespace LanriNor.Models
{
    public class LicenseControlModel : BaseModel
    {
        private IList<string> _licenses;
        private IList<string> _avLicenses;

        public IList<string> Licenses
        {
            get { return _licenses; }
            set
            {
                _licenses = value;
                NotifyPropertyChanged("Licenses");
            }
        }

        public IList<string> AvLicenses
        {
            get { return _avLicenses; }
            set
            {
                _avLicenses = value;
                NotifyPropertyChanged("AvLicenses");
            }
        }
    }
}
