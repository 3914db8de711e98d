/*
 * Holds a list of ExpertItemModel entries for one tool-or-part entity name, plus a visibility flag
 * for the whole selection. The constructor creates an empty list, and every setter passes its
 * property name to NotifyPropertyChanged.
 */
using System.Collections.ObjectModel;

namespace LanriNor.Models
{
    public class ExpertSelectModel : BaseModel
    {
        private ObservableCollection<ExpertItemModel> _expertItems;
        private string _toolOrPartEntityName;
        private bool _isVisible;

        public ExpertSelectModel()
        {
            _expertItems = new ObservableCollection<ExpertItemModel>();
        }

        public ObservableCollection<ExpertItemModel> ExpertItems
        {
            get { return _expertItems; }
            // Replacing the collection notifies "ExpertItems", but listeners attached to the old
            // collection instance keep watching that instance; null is accepted and stored as
            // given.
            set
            {
                _expertItems = value;
                NotifyPropertyChanged("ExpertItems");
            }
        }

        public string ToolOrPartEntityName
        {
            get { return _toolOrPartEntityName; }
            set
            {
                _toolOrPartEntityName = value;
                NotifyPropertyChanged("ToolOrPartEntityName");
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                NotifyPropertyChanged("IsVisible");
            }
        }
    }
}
