/*
 * Describes one selectable item: a number, the entity name it belongs to, a file path, a bitmap to
 * show and a visibility flag. Each setter notifies with its own property name, and the constructor
 * fills Nr and the entity name through those setters.
 */
using System.Drawing;

namespace LanriNor.Models
{
    public class ExpertItemModel : BaseModel
    {
        int _nr;
        string _fullFilePath;
        /// <summary>
        /// A System.Drawing Bitmap that stays null until it is assigned; the setter only swaps the
        /// reference.
        /// </summary>
        Bitmap _bitmap;
        string _toolOrPartEntityName;
        bool _isVisible;

        public int Nr
        {
            get { return _nr; }
            set
            {
                _nr = value;
                NotifyPropertyChanged("Nr");
            }
        }

        public string FullFilePath
        {
            get { return _fullFilePath; }
            set
            {
                _fullFilePath = value;
                NotifyPropertyChanged("FullFilePath");
            }
        }

        public Bitmap Bitmap
        {
            get { return _bitmap; }
            set
            {
                _bitmap = value;
                NotifyPropertyChanged("Bitmap");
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

        /// <summary>
        /// Defaults to false, so a newly built item counts as hidden until something sets it.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                NotifyPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Sets values through the properties rather than the fields, so notifications fire here
        /// too, before any listener can have subscribed; FullFilePath and Bitmap stay null.
        /// </summary>
        public ExpertItemModel(int activeNr, string entity)
        {
            Nr = activeNr;
            ToolOrPartEntityName = entity;
        }
    }
}
