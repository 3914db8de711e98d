using System.ComponentModel;

namespace LanriNor.Models
{
    /// <summary>
    /// Base of the screen models: bound controls refresh on the notices it raises.
    /// </summary>
    public abstract class BaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
