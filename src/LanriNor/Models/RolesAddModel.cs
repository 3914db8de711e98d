namespace LanriNor.Models
{
    /// <summary>
    /// Model for the new-role dialog: the entered role name.
    /// </summary>
    public class RolesAddModel : BaseModel
    {
        string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }
    }
}
