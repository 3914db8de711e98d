/*
 * Holds the state for choosing a role action account: a filter text, the selected number, a list
 * of numbers, the table rows to show, error codes and a caption colour. Lists are created empty in
 * the constructor, and the scalar properties notify with their own names.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace LanriNor.Models
{
    public class RoleActionAccountSelectModel : BaseModel
    {
        /// <summary>
        /// This backing field is public, so writing it directly skips the property setter and
        /// raises no notification.
        /// </summary>
        public int _selectedRoleActionAccountNr;
        private string _txtFilter;

        public RoleActionAccountSelectModel()
        {
            // All three collections start empty rather than null; their auto-property setters can
            // replace them without notification.
            ErrorCodes = new List<int>();
            RAANums = new ObservableCollection<int>();
            TableItems = new ObservableCollection<SelectListItem>();
        }

        public ObservableCollection<int> RAANums { get; set; }

        private Color _captionForeColor;

        public int SelectedRoleActionAccountNr
        {
            get { return _selectedRoleActionAccountNr; }
            set
            {
                _selectedRoleActionAccountNr = value;
                NotifyPropertyChanged("SelectedRoleActionAccountNr");
            }
        }

        public string TxtFilter
        {
            get { return _txtFilter; }
            set
            {
                _txtFilter = value;
                NotifyPropertyChanged("TxtFilter");
            }
        }

        /// <summary>
        /// A plain List, so adding or removing codes raises no change events.
        /// </summary>
        public List<int> ErrorCodes { get; set; }
        public ObservableCollection<SelectListItem> TableItems { get; set; }

        /// <summary>
        /// Defaults to an empty Color struct until assigned.
        /// </summary>
        public Color CaptionForeColor
        {
            get { return _captionForeColor; }
            set
            {
                _captionForeColor = value;
                NotifyPropertyChanged("CaptionForeColor");
            }
        }
    }
}
