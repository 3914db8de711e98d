/*
 * Gives tools and parts a shared set of cutter geometry fields on top of the revision layer, each
 * stored through its DBField attribute and raising PropertyChanged only on a real change. Cutting
 * data lists are created lazily and reloaded whenever their parent ID differs from the value the
 * subclass supplies; after a reload, every loaded item takes this entity's mask number. Inserts
 * choose the key before writing, inside one transaction on one connection. GetOperationType turns
 * the mask number into operation flags, and GetCurrentToolPart builds and fills the tool or part
 * currently selected in the temporary settings.
 */
using System;
using System.Data;
using System.Data.Common;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Represents an entity that can be a tool or a part.
    /// </summary>
    public abstract class ToolAndPartBase : RevisionedEntity
    {
        private short _MaskNr;
        private string _Design;
        private string _Sort;
        private float _DMC;
        private float _CLength;
        private float _CRadius;
        private float _CWidth;
        private string _Descript;
        private short _Teeth;
        private bool _NonMetric = false;
        protected CutDataList _CutDataList = null;
        protected CutDataList10 _CutDataList10 = null;
        protected Cutter _TPCutter = null;

        /// <summary>
        /// Parent key that both cutting data lists are loaded for; the getters compare it with the
        /// list's ParentId on each access to decide whether to reload.
        /// </summary>
        protected abstract int CutDataListParentValue { get; }

        [DBFieldShort]
        public virtual short MaskNr 
        { 
            get
            {
                return _MaskNr;
            }
            set
            {
                // As in the other setters below, an unchanged value raises no notification; for
                // the float fields this is an exact comparison, so setting 2.5f twice notifies
                // once.
                if (value != _MaskNr)
                {
                    _MaskNr = value;
                    OnPropertyChanged("MaskNr");
                }
            }
        }

        [DBFieldString(DefaultValue = null)]
        public string Design // aka cClass, ModuleClass
        {
            get
            {
                return _Design;
            }
            set
            {
                if (value != _Design)
                {
                    _Design = value;
                    OnPropertyChanged("Design");
                }
            }
        }

        [DBFieldString(DefaultValue = null)]
        public string Sort // aka cType, Type of cutter
        {
            get
            {
                return _Sort;
            }
            set
            {
                if (value != _Sort)
                {
                    _Sort = value;
                    OnPropertyChanged("Sort");
                }
            }
        }

        [DBFieldFloat]
        public float DMC
        {
            get
            {
                return _DMC;
            }
            set
            {
                if (value != _DMC)
                {
                    _DMC = value;
                    OnPropertyChanged("DMC");
                }
            }
        }

        [DBFieldFloat]
        public float CLength // cuttingLength
        {
            get
            {
                return _CLength;
            }
            set
            {
                if (value != _CLength)
                {
                    _CLength = value;
                    OnPropertyChanged("CLength");
                }
            }
        }

        [DBFieldFloat]
        public float CRadius // corner radius
        {
            get
            {
                return _CRadius;
            }
            set
            {
                if (value != _CRadius)
                {
                    _CRadius = value;
                    OnPropertyChanged("CRadius");
                }
            }
        }

        [DBFieldFloat]
        public float CWidth
        {
            get
            {
                return _CWidth;
            }
            set
            {
                if (value != _CWidth)
                {
                    _CWidth = value;
                    OnPropertyChanged("CWidth");
                }
            }
        }

        [DBFieldString(DefaultValue = null)]
        public string Descript
        {
            get
            {
                return _Descript;
            }
            set
            {
                if (value != _Descript)
                {
                    _Descript = value;
                    OnPropertyChanged("Descript");
                }
            }
        }

        [DBFieldShort]
        public short Teeth
        {
            get
            {
                return _Teeth;
            }
            set
            {
                if (value != _Teeth)
                {
                    _Teeth = value;
                    OnPropertyChanged("Teeth");
                }
            }
        }

        [DBFieldBool]
        public virtual bool NonMetric 
        {
            get
            {
                return _NonMetric;
            }
            set
            {
                if (value != _NonMetric)
                {
                    _NonMetric = value;
                    OnPropertyChanged("NonMetric");
                }
            }
        }

        public virtual CutDataList CutDataList
        {
            get
            {
                if (_CutDataList == null)
                    _CutDataList = new CutDataList(WTDP);
                // A reload happens only when the parent value has changed, so a MaskNr changed
                // afterwards is not copied into items that are already loaded.
                if (_CutDataList.ParentId != CutDataListParentValue)
                {
                    _CutDataList.Load(CutDataListParentValue);
                    // цикл добавлен, чтобы во все флоки отображался одинаковый шаблон
                    foreach (var item in _CutDataList)
                        item.MaskNr = this.MaskNr;
                }
                return _CutDataList;
            }
        }

        public virtual CutDataList10 CutDataList10
        {
            get
            {
                if (_CutDataList10 == null)
                    _CutDataList10 = new CutDataList10(WTDP);
                if (_CutDataList10.ParentId != CutDataListParentValue)
                {
                    // CutDataList10 follows the same rule independently; each list tracks its own
                    // ParentId, so reading one does not refresh the other.
                    _CutDataList10.Load(CutDataListParentValue);
                    // цикл добавлен, чтобы во все флоки отображался одинаковый шаблон
                    foreach (var item in _CutDataList10)
                        item.MaskNr = this.MaskNr;
                }
                return _CutDataList10;
            }
        }

        /// <summary>
        /// Held only in memory; nothing here loads or stores it.
        /// </summary>
        public virtual Cutter TPCutter
        {
            get
            {
                return _TPCutter;
            }
            set
            {
                _TPCutter = value;
            }
        }

        /// <summary>
        /// Путь к файлу представления rdlc, от которого зависит порядок полей в w4a-файле, а также их выбор.
        /// Хорошо рассматривать это как свойство инструментов и пластин, потому что он зависит также
        /// от того, к какому типу относится шаблон флоков.
        /// </summary>
        public virtual string CutDataWTReportingLocation
        {
            get
            {
                // The base type has no report layout; subclasses that export cutting data return
                // their own path.
                return "";
            }
        }

        public ToolAndPartBase()
            : base()
        {
        }

        public ToolAndPartBase(WTDataProvider _wtdp, long _activeNr)
            : base(_wtdp, _activeNr)
        {
        }


        public override int DBInsert()
        {
            // Passing 0 lets the overload choose the next key from the table.
            return DBInsert(0);
        }

        public int DBInsert(int newNr)
        {
            DbConnection conn = WTDP.GetConnection(true);
            DbTransaction transact = conn.BeginTransaction();
            try
            {
                // With newNr 0 the key is the last key read inside this transaction plus one, e.g.
                // 41 becomes 42; any other value is used as given. Unlike WTEntity.DBInsert, the
                // key is set before the insert rather than read back afterwards.
                SetKeyValue(newNr == 0 ? GetLastKey(null, true, conn, transact) + 1 : newNr);
                
                // The parameters are filled after SetKeyValue so that the insert carries the
                // chosen key.
                AssignValuesToInsertParameters();
                int res = WTDP.ExecuteNonQuery(InsertCommand, conn, transact, true);
                
                return res;
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back and the error is rethrown wrapped
                // in WTDataBoundException, with ToString naming the entity in the message; the
                // finally block releases the connection in every case.
                transact.Rollback();
                throw new WTDataBoundException(string.Format("DBInsert transaction failed for {0}, rolled back", this), ex);
            }
            finally
            {
                WTDP.ReleaseConnection(conn);
            }
        }

        public override string ToString()
        {
            // Metric is printed as the negation of NonMetric, so a metric tool shows Metric=True.
            return string.Format("{0}, Metric={1}, DMC={2}, Teeth={3}, CWidth={4}, MaskNr={5}", base.ToString(), !NonMetric, DMC, Teeth, CWidth, MaskNr);
        }

        /// <summary>
        /// Определяет поддерживаемые типы обработки по коду шаблона флоков.
        /// </summary>
        /// <returns></returns>
        public OperationTypes GetOperationType()
        {
            // Cases fall through so that several mask numbers share one flag set, e.g. 2 gives
            // Planen and Milling together; a number with no case, such as 8, gives 0, meaning no
            // flags.
            switch (MaskNr)
            {
                case 1: // поверхностей общего назначения
                case 2:
                case 3:
                case 4:
                    return OperationTypes.Planen | OperationTypes.Milling;
                case 5: // сверла
                case 6: // расточного инструмента
                    return OperationTypes.Drilling | OperationTypes.Reaming | OperationTypes.Drillout;
                case 7: // резьбонарезного инструмента
                    return OperationTypes.Screw;
                case 13: // токарного инструмента
                case 14:
                    return OperationTypes.Lathe | OperationTypes.Planen;
                case 15: // комбинированного инструмента
                    return OperationTypes.Lathe;
                default:
                    return 0; // undefined
            }
        }

        public virtual void ReplaceDataFromCatalog(DataRow dr)
        {
            // Going through the property setters means each copied field that differs raises its
            // own PropertyChanged; the method is virtual, so subclasses can copy further columns.
            MaskNr = WTDataProvider.GetFieldValueAsShort(dr, "MaskNr");
            Design = WTDataProvider.GetFieldValueAsString(dr, "Design");
            Sort = WTDataProvider.GetFieldValueAsString(dr, "Sort");
            DMC = WTDataProvider.GetFieldValueAsFloat(dr, "DMC");
            CLength = WTDataProvider.GetFieldValueAsFloat(dr, "CLength");
            CRadius = WTDataProvider.GetFieldValueAsFloat(dr, "CRadius");
            CWidth = WTDataProvider.GetFieldValueAsFloat(dr, "CWidth");
            Descript = WTDataProvider.GetFieldValueAsString(dr, "Descript");
            Teeth = WTDataProvider.GetFieldValueAsShort(dr, "Teeth");
            NonMetric = WTDataProvider.GetFieldValueAsBool(dr, "NonMetric");
        }

        public virtual string CutDataEntityDescription
        {
            get
            {
                // Joins the number and the description with one space, e.g. Nr 12 and Descript
                // "Mill" give "12 Mill".
                return string.Format("{0} {1}", Nr, Descript);
            }
        }

        /// <summary>
        /// Метод возвращает текущий объект - одноименное поле из AppSelections
        /// entityName - имя значения, которое нужно возвратить, перечень вариантов:
        /// Menu - ActiveToolNr, если не определён, то ActivePartID, если не определён - null.
        /// </summary>
        /// <param name="entityName"></param>
        /// <returns></returns>
        static public ToolAndPartBase GetCurrentToolPart(String entityName, WTDataProvider wtdp)
        {
            TempSettings AS = TempSettings.GetInstance();
            ToolAndPartBase curToolPart = null;
            // Names are compared case-sensitively; any name other than Menu, Tool or Part returns
            // null before any object is built.
            if (entityName.Equals("Menu"))
            {
                curToolPart = new Tool(wtdp, AS.ActiveToolNr ?? 0);
                // Menu prefers the active tool and switches to the part only when no tool number
                // is set, or it is 0, and a nonzero part ID exists; e.g. tool null and part 7 give
                // Part 7. With neither set, a Tool with number 0 is kept.
                if ((!AS.ActiveToolNr.HasValue || AS.ActiveToolNr == 0) && AS.ActivePartID.HasValue && AS.ActivePartID != 0)
                    curToolPart = new Part(wtdp, (long)AS.ActivePartID.Value);
            }
            else if (entityName.Equals("Tool"))
            {
                curToolPart = new Tool(wtdp, AS.ActiveToolNr ?? 0) ;
            }
            else if (entityName.Equals("Part"))
            {
                curToolPart = new Part(wtdp, AS.ActivePartID ?? 0);
            }
            else
                return null;
            try
            {
                // Only a WTDataBoundException from filling is turned into null, covering a
                // selection that points at no record; other exceptions reach the caller.
                curToolPart.FillData(false);
                return curToolPart;
            }
            catch (WTDataBoundException)
            {
                // current background selection was cleared; just return null
                return null;
            }
        }
    }
}
