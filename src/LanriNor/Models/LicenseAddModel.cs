/*
 * Tracks the state of entering a license code: the typed code, whether the last attempt succeeded,
 * and a count of illegal attempts with a fixed maximum of 5.
 */
namespace LanriNor.Models
{
    public class LicenseAddModel : BaseModel
    {
        /// <summary>
        /// Static, so the count is shared by every instance and lasts as long as the type; a byte
        /// holds 0 to 255.
        /// </summary>
        static byte _illegalLicenseCount;
        const byte _maxILic = 5;

        /// <summary>
        /// Starts true, so a fresh model reads as successful before any attempt.
        /// </summary>
        private bool _isSuccessful = true;
        private string _txtCode;

        public bool IsSuccessful
        {
            get { return _isSuccessful; }
            set
            {
                _isSuccessful = value;
                NotifyPropertyChanged("IsSuccessful");
            }
        }

        public byte IllegalLicenseCount
        {
            get { return _illegalLicenseCount; }
            // The value goes into the shared static field, but only this instance's listeners are
            // notified.
            set
            {
                _illegalLicenseCount = value;
                NotifyPropertyChanged("IllegalLicenseCount");
            }
        }

        /// <summary>
        /// Read-only, with no setter and no notification; it always returns the constant 5.
        /// </summary>
        public byte MaxILic
        {
            get { return _maxILic; }
        }

        public string TxtCode
        {
            get { return _txtCode; }
            set
            {
                _txtCode = value;
                NotifyPropertyChanged("TxtCode");
            }
        }
    }
}
