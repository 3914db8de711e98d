namespace LanriNor.Models
{
    /// <summary>
    /// A user as the user lists show it: the name with the marks of its login state.
    /// </summary>
    public class UserItemModel : BaseModel
    {
        int _appUserId;
        string _name;
        string _nameWithSign;

        public int AppUserId
        {
            get { return _appUserId; }
            set
            {
                _appUserId = value;
                NotifyPropertyChanged("AppUserId");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string NameWithSign
        {
            get { return _nameWithSign; }
            set
            {
                _nameWithSign = value;
                NotifyPropertyChanged("NameWithSign");
            }
        }
    }
}
