/*
 * Holds the editable state of one action record for a data-bound view: dates, numbers, text,
 * price, user, the addresses to pick from, per-field lock flags and flags for which sections are
 * shown. Each notifying property keeps a private backing field and passes its own name to
 * NotifyPropertyChanged from BaseModel whenever it is set. CaptionText and CommissionCaption are
 * the only setters that return early on an unchanged value; every other notifying setter notifies
 * on each assignment, even with the same value. The model runs no validation and no cross-field
 * checks, so whoever fills it decides which values fit together.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace LanriNor.Models
{
    public class ActionModel : BaseModel
    {
        /// <summary>
        /// Backing fields start at their type defaults: 0 for numbers, null for strings and
        /// nullable values, false for every lock and visibility flag.
        /// </summary>
        private int _addressNr;
        private int _debit;
        private DateTime? _dateEnd;
        private DateTime? _dateStart;
        private int _tid;
        private string _text;
        private long _nr;
        private int _value;
        private string _mid;
        private int? _unr;
        private float _price;
        private string _captionText;
        private string _userName;
        private bool _valueLock;
        private bool _midLock;
        private bool _addressLock;
        private bool _textLock;
        private bool _priceLock;
        private bool _plannedVisibility;
        private bool _activeVisiblity;
        private bool _doneVisibility;
        private bool _commissionDataVisiblity;
        private string _commissionCaption;

        public ActionModel()
        {
            // Created here so Addresses is never null on a new instance; it stays non-null unless
            // a caller assigns null through the public setter.
            Addresses = new ObservableCollection<SelectListItem>();
        }
        
        /// <summary>
        /// The early return keeps a repeated assignment of an equal string from raising a second
        /// notification; string == compares contents, so two separate but equal strings also count
        /// as unchanged.
        /// </summary>
        public string CaptionText
        {
            get { return _captionText; }
            set
            {
                if (_captionText == value) return;
                _captionText = value;
                // The name passed here is a literal and must be kept equal to the property name by
                // hand, because renaming the property does not update the string.
                NotifyPropertyChanged("CaptionText");
            }
        }

        /// <summary>
        /// These three are plain auto-properties, so changing them raises no notification and a
        /// bound view sees the new value only when it reads again.
        /// </summary>
        public Color CaptionColor { get; set; }
        public int WTActionType { get; set; }
        public int WTActionState { get; set; }

        /// <summary>
        /// Nullable, so an action can have no start date; nothing here checks that DateStart comes
        /// before DateEnd.
        /// </summary>
        public DateTime? DateStart
        {
            get { return _dateStart; }
            set
            {
                _dateStart = value;
                NotifyPropertyChanged("DateStart");
            }
        }

        public DateTime? DateEnd
        {
            get { return _dateEnd; }
            set
            {
                _dateEnd = value;
                NotifyPropertyChanged("DateEnd");
            }
        }

        public int AddressNr
        {
            get { return _addressNr; }
            set
            {
                _addressNr = value;
                NotifyPropertyChanged("AddressNr");
            }
        }

        public int Debit
        {
            get { return _debit; }
            set
            {
                _debit = value;
                NotifyPropertyChanged("Debit");
            }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                _value = value;
                NotifyPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Nullable, unlike the other integer fields, so null can be told apart from 0.
        /// </summary>
        public int? UNr
        {
            get { return _unr; }
            set
            {
                _unr = value;
                NotifyPropertyChanged("UNr");
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                NotifyPropertyChanged("Text");
            }
        }

        public int TID
        {
            get { return _tid; }
            set
            {
                _tid = value;
                NotifyPropertyChanged("TID");
            }
        }

        /// <summary>
        /// Stored as float, so a decimal amount may not be held exactly; 0.1 for instance has no
        /// exact float form.
        /// </summary>
        public float Price
        {
            get { return _price; }
            set
            {
                _price = value;
                NotifyPropertyChanged("Price");
            }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                NotifyPropertyChanged("UserName");
            }
        }

        public string MID
        {
            get { return _mid; }
            set
            {
                _mid = value;
                NotifyPropertyChanged("MID");
            }
        }

        public long Nr
        {
            get { return _nr; }
            set
            {
                _nr = value;
                NotifyPropertyChanged("Nr");
            }
        }


        /// <summary>
        /// Auto-property without notification: replacing the collection is not announced, while
        /// adding or removing items is reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<SelectListItem> Addresses { get; set; }

        /// <summary>
        /// Each lock flag only stores a value and notifies; the model does not itself stop its
        /// matching property from being written while the flag is true.
        /// </summary>
        public bool ValueLock
        {
            get { return _valueLock; }
            set
            {
                _valueLock = value;
                NotifyPropertyChanged("ValueLock");
            }
        }

        public bool MIDLock
        {
            get { return _midLock; }
            set
            {
                _midLock = value;
                NotifyPropertyChanged("MIDLock");
            }
        }

        public bool AddressLock
        {
            get { return _addressLock; }
            set
            {
                _addressLock = value;
                NotifyPropertyChanged("AddressLock");
            }
        }

        /// <summary>
        /// Computed on every read as the inverse of the AddressLock field, with no field of its
        /// own; AddressLock true gives false and the default false gives true.
        /// </summary>
        public bool AddressEnabled { get => !_addressLock; }

        public bool TextLock
        {
            get { return _textLock; }
            set
            {
                _textLock = value;
                NotifyPropertyChanged("TextLock");
            }
        }

        public bool PriceLock
        {
            get { return _priceLock; }
            set
            {
                _priceLock = value;
                NotifyPropertyChanged("PriceLock");
            }
        }

        /// <summary>
        /// The four visibility flags are independent booleans, so more than one of them can be true
        /// at once.
        /// </summary>
        public bool PlannedVisibility
        {
            get { return _plannedVisibility; }
            set
            {
                _plannedVisibility = value;
                NotifyPropertyChanged("PlannedVisibility");
            }
        }

        public bool ActiveVisibility
        {
            get { return _activeVisiblity; }
            set
            {
                _activeVisiblity = value;
                NotifyPropertyChanged("ActiveVisibility");
            }
        }

        public bool DoneVisibility
        {
            get { return _doneVisibility; }
            set
            {
                _doneVisibility = value;
                NotifyPropertyChanged("DoneVisibility");
            }
        }

        public bool CommissionDataVisibility
        {
            get { return _commissionDataVisiblity; }
            set
            {
                _commissionDataVisiblity = value;
                NotifyPropertyChanged("CommissionDataVisibility");
            }
        }

        public string CommissionCaption
        {
            get { return _commissionCaption; }
            set
            {
                // Same early return as CaptionText: assigning the current text again raises no
                // notification.
                if (_commissionCaption == value) return;
                _commissionCaption = value;
                NotifyPropertyChanged("CommissionCaption");
            }
        }

    }
}
