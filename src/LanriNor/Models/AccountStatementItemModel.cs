/*
 * Holds one booking as bindable properties: each setter stores its value and raises
 * PropertyChanged with the property's name, so bound controls refresh. Amount and the item number
 * are strings, so the model neither formats nor parses them.
 */
using System;

namespace LanriNor.Models
{
    /// <summary>
    /// One booking of an account statement.
    /// </summary>
    public class AccountStatementItemModel : BaseModel
    {
        int _actionsNo;
        string _amount, _itemNo, _description, _from, _to, _subject;
        DateTime _date;

        /// <summary>
        /// Each name passed must match its property exactly, or bindings to it do not refresh;
        /// setters notify even when the value is unchanged.
        /// </summary>
        public int ActionsNo { get { return _actionsNo; } set { _actionsNo = value; NotifyPropertyChanged("ActionsNo"); } }
        public string Amount { get { return _amount; } set { _amount = value; NotifyPropertyChanged("Amount"); } }
        public string ItemNo { get { return _itemNo; } set { _itemNo = value; NotifyPropertyChanged("ItemNo"); } }
        public string Description { get { return _description; } set { _description = value; NotifyPropertyChanged("Description"); } }
        public string From { get { return _from; } set { _from = value; NotifyPropertyChanged("From"); } }
        public string To { get { return _to; } set { _to = value; NotifyPropertyChanged("To"); } }
        public string Subject { get { return _subject; } set { _subject = value; NotifyPropertyChanged("Subject"); } }
        public DateTime Date { get { return _date; } set { _date = value; NotifyPropertyChanged("Date"); } }
    }
}
