using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
   [DBTable("Parts", "ID", KeyName = "ID")]
   public class Part : ToolAndPartBase, IUpdatableFromCat, IHasOwner
   {
      // members with accessor(s) and values for functional purposes ordered alphabetically
      private float _ZMin;                   // Nominal difference between usability and length measurement
      private string _MID;                   // Industrial model ID; third data column in catalogues
      private string _Adapt;                 // Front clamping adapter; fourth data line in catalogues
      private string _UID;                   // ID of tape supplier; fourth dat aline in catalogues
      private int? _UNr = null;              // Supplier number; fifth dat aline in catalogues
      private bool _Cutter = false;          // True for cutter parts, otherwise false
      private short _OwnerNr;                // Company owner of the item
      private bool _MeasurePoint = false;    // True for measure point, otherwise false
      private float? _SpinArc = null;        // Spin angle for cutter insert prism (XY plane)
      private short? _SpinDir;               // Spin direction
      private float? _NeckDia = null;        // Diameter of part's neck. Used for assembly mask antighosthing.
      private float? _UseLength = null;      // Length of usage for rennovation
      private string _InfoLink1 = null;      // Link to PDF info for 1st location as {WT/TSC/KATINF/abcd.pdf}
      private string _InfoLink2 = null;      // Link to PDF info for 2nd location as {WT/TSC/KATINF/abcd.pdf}
      private string _InfoLink3 = null;      // Link to PDF info for 3rd location as {WT/TSC/KATINF/abcd.pdf}
      private bool _WearPart = false;        // True for wear-relevant parts, otherwise false
      private short? _PackageSize;           // Number of parts or bla bla
      private bool _IsUnique = false;        // True for parts in last page, otherwise false
      private float? _YInfluence = null;     // Influence of y value on rad in case of part arc 
      private short? _ArcInfluenceX = null;  // Cubic correction of x offset with part radius. See CalcArcPartX().
      private short? _ArcInfluenceZ = null;  // Unused
      private short? _MasksSubNr = null;     // "Subfolder" in route plans within main folder MasksNr
      private string _InfoLink = null;       // Link to info for dragging or programming, as {WT/TSC/KATINF/abcd.pdf}
      private int? _UClass = null;           // 1..4 for supplier-specific classification of parts
      private int _GroupID = 0;              // Unique group number for the group of parts to which this part belongs. Was previously a legacy string named WOPGroup
      private int? _PartPicID = null;        // Links to a resource from parts picture repository
      private SitePartsList _SiteParts;

      private readonly AppUserSelections AUS = AppUserSelections.GetInstance();

      #region Construction

      public Part() { }

      public Part(WTDataProvider wtdp, long activeNr) : base(wtdp, 0L)
      {
         // Convert.ToInt32 throws OverflowException when activeNr is outside the int range.
         ID = Convert.ToInt32(activeNr);
         UID = null;
         UNr = null;
         UMDate = WTConst.DATETIME_MIN_VALUE;
         EntityName = "Part";
         if (wtdp != null)
         {
            // Major versions below 6 use the older cut data list, and newer ones use
            // PartCutDataList10. Only one of the two is created.
            if (wtdp.Version.Major < 6)    // All this goes away when v5.8 finally deployed
            {
               _CutDataList = new PartCutDataList(WTDP, 0L);
            }
            else _CutDataList10 = new PartCutDataList10(WTDP, 0L);
         }
      }
      #endregion

      // Accessors for database fields

      [DBFieldLong(Copyable = false)]
      public override long Nr
      {
         get { return base.Nr; }
         set { base.Nr = value; }
      }

      [DBFieldInt(Copyable = false)]
      public int ID { get; set; }   // A UNIQUE integer key - in case of a duplicate, the old wins

      protected override int CutDataListParentValue
      {
         get { return ID; }
      }

      [DBFieldFloat]
      public float ZMin
      {
         get { return _ZMin; }
         set { if (value != _ZMin) { _ZMin = value; OnPropertyChanged("ZMin"); } }
      }

      [DBFieldString]
      public String MID
      {
         get { return _MID; }
         set { if (value != _MID) { _MID = value; OnPropertyChanged("MID"); } }
      }

      [DBFieldString(DefaultValue = null)]
      public String Adapt
      {
         get { return _Adapt; }
         set { if (value != _Adapt) { _Adapt = value; OnPropertyChanged("Adapt"); } }
      }

      [DBFieldString(DefaultValue = null)]
      public String UID
      {
         get { return _UID; }
         set { if (value != _UID) { _UID = value; OnPropertyChanged("UID"); } }
      }

      [DBFieldInt(DefaultValue = null)]
      public int? UNr
      {
         get { return _UNr; }
         set { if (value != _UNr) { _UNr = value; OnPropertyChanged("UNr"); } }
      }

      [DBFieldBool] // Default value 0 is inferred
      public bool Cutter
      {
         get { return _Cutter; }
         set { if (value != _Cutter) { _Cutter = value; OnPropertyChanged("Cutter"); } }
      }

      [DBFieldDateTime(DefaultValue = null)]
      public DateTime? UMDate { get; set; }

      [DBFieldString(DefaultValue = null)]
      public String USign { get; set; }                                       // Writer of this part data row, as ASCII text

      [DBFieldShort(DefaultValue = null)]
      public short OwnerNr
      {
         get { return _OwnerNr; }
         set { if (value != _OwnerNr) { _OwnerNr = value; OnPropertyChanged("OwnerNr"); } }
      }

      [DBFieldBool] // Default value 0 is inferred
      public bool MeasurePoint
      {
         get { return _MeasurePoint; }
         set { if (value != _MeasurePoint) { _MeasurePoint = value; OnPropertyChanged("MeasurePoint"); } }
      }

      [DBFieldFloat(DefaultValue = null)]
      public float? SpinArc
      {
         get { return _SpinArc; }
         set { if (value != _SpinArc) { _SpinArc = value; OnPropertyChanged("SpinArc"); } }
      }

      [DBFieldShort(DefaultValue = (short)1)]
      public short? SpinDir
      {
         get { return _SpinDir; }
         set { if (value != _SpinDir) { _SpinDir = value; OnPropertyChanged("SpinDir"); } }
      }

      [DBFieldFloat(DefaultValue = null)]
      public float? NeckDia
      {
         get { return _NeckDia; }
         set { if (value != _NeckDia) { _NeckDia = value; OnPropertyChanged("NeckDia"); } }
      }

      [DBFieldFloat(DefaultValue = null)]
      public float? UseLength
      {
         get { return _UseLength; }
         set { if (value != _UseLength) { _UseLength = value; OnPropertyChanged("UseLength"); } }
      }


      [DBFieldString(DefaultValue = null)]
      public virtual String InfoLink1
      {
         get { return _InfoLink1; }
         set { if (value != _InfoLink1) { _InfoLink1 = value; OnPropertyChanged("InfoLink1"); } }
      }


      [DBFieldString(DefaultValue = null)]
      public virtual String InfoLink2
      {
         get { return _InfoLink2; }
         set { if (value != _InfoLink2) { _InfoLink2 = value; OnPropertyChanged("InfoLink2"); } }
      }


      [DBFieldString(DefaultValue = null)]
      public virtual String InfoLink3
      {
         get { return _InfoLink3; }
         set { if (value != _InfoLink3) { _InfoLink3 = value; OnPropertyChanged("InfoLink3"); } }
      }


      [DBFieldBool(DefaultValue = false)]
      public bool WearPart
      {
         get { return _WearPart; }
         set { if (value != _WearPart) { _WearPart = value; OnPropertyChanged("WearPart"); } }
      }

      [DBFieldShort(DefaultValue = (short)1)]
      public short? PackageSize
      {
         get { return _PackageSize; }
         set { if (value != _PackageSize) { _PackageSize = value; OnPropertyChanged("PackageSize"); } }
      }

      [DBFieldBool(DefaultValue = false)]
      public bool IsUnique
      {
         get { return _IsUnique; }
         set { if (value != _IsUnique) { _IsUnique = value; OnPropertyChanged("IsUnique"); } }
      }

      [DBFieldFloat(DefaultValue = null)]
      public float? YInfluence
      {
         get { return _YInfluence; }
         set { if (value != _YInfluence) { _YInfluence = value; OnPropertyChanged("YInfluence"); } }
      }

      [DBFieldShort(DefaultValue = null)]
      public short? ArcInfluenceX
      {
         get { return _ArcInfluenceX; }
         set { if (value != _ArcInfluenceX) { _ArcInfluenceX = value; OnPropertyChanged("ArcInfluenceX"); } }
      }

      [DBFieldShort(DefaultValue = null)]
      public short? ArcInfluenceZ
      {
         get { return _ArcInfluenceZ; }
         set { if (value != _ArcInfluenceZ) { _ArcInfluenceZ = value; OnPropertyChanged("ArcInfluenceZ"); } }
      }

      [DBFieldShort(DefaultValue = null)]
      public virtual short? MasksSubNr
      {
         get { return _MasksSubNr; }
         set { if (value != _MasksSubNr) { _MasksSubNr = value; OnPropertyChanged("MasksSubNr"); } }
      }

      [DBFieldString(DefaultValue = null)]
      public String InfoLink
      {
         get { return _InfoLink; }
         set { if (value != _InfoLink) { _InfoLink = value; OnPropertyChanged("InfoLink"); } }
      }

      [DBFieldInt(DefaultValue = null)]
      public int? UClass
      {
         get { return _UClass; }
         set { if (value != _UClass) { _UClass = value; OnPropertyChanged("UClass"); } }
      }

      [DBFieldInt(DefaultValue = null)]
      public int GroupID
      {
         get { return _GroupID; }
         set { if (value != _GroupID) { _GroupID = value; OnPropertyChanged("GroupID"); } }
      }

      [DBFieldInt(DefaultValue = null)]
      public virtual int? PartPicID
      {
         get { return _PartPicID; }
         set { if (value != _PartPicID) { _PartPicID = value; OnPropertyChanged("PartPicID"); } }
      }

      #region Write to database

      protected override void AssignValuesToInsertParameters()
      {
         AssignValuesToCommandParameters(InsertCommand);
         // The database numbers the part (auto increment); DBInsert reads the number back.
         AssignValueToCommandParameter(InsertCommand, "ID", null);
      }

      public override int DBInsert()
      {
         DbConnection conn = WTDP.GetConnection(true, false);
         try
         {
            // Owner keys that don't agree with each other are replaced with the master owner
            // number before the row is written.
            if (!FKOwner.AreOwnerKeysConsistent(this))
               FKOwner.SetNewKeys(this, AppUserSettings.GetInstance().MasterOwnerNr);
            AssignValuesToInsertParameters();
            int rowsAffected = WTDP.ExecuteNonQuery(InsertCommand, conn, null, false);
            ID = GetLastKey(null, true, conn, null);
            // CreateNewSitePart() autoinserts into the subdata table if the sitePart isn't an existing/known instance
            CreateNewSitePart();
            return rowsAffected;
         }
         catch (Exception ex)
         {
            // Any failure, including one from the site part insert, is rethrown wrapped with this
            // part's ToString for context.
            throw new WTDataBoundException($"DBInsert transaction failed for {this}", ex);
         }
         finally
         {
            // The connection is released on success and on failure alike.
            WTDP.ReleaseConnection(conn, null);
         }
      }

      public override int DBUpdate()
      {
         // The site part is written after the part rows. Parts without a site part for the
         // selected site update only their own rows.
         int rowsAffected = base.DBUpdate();  // parts, parts10, arguments10, explorer?!?
         SitePart sitepart = CurrentSitePart;
         if (sitepart != null)
            sitepart.DBUpdate();             // SiteParts
         return rowsAffected;
      }

      public override int DBDelete()
      {
         // Only the selected site's site part is removed. Site parts of other sites are not
         // touched here.
         int rowsAffected = base.DBDelete();  // Removes parts, parts10, arguments10, explorer?!?
         SitePart sitepart = CurrentSitePart;
         if (sitepart != null)
            SiteParts.Remove(sitepart);      // Removes from the SiteParts in-memory collection AND the dataset record
         return rowsAffected;
      }
      #endregion

      #region Sitepart handling

      private SitePartsList SiteParts
      {
         get
         {
            // The site list is created and loaded lazily on first access, then cached. Load runs
            // only when the new list's PartID differs from this part's ID.
            if (_SiteParts == null)
            {
               _SiteParts = new SitePartsList(WTDP, 0);
               if (ID != _SiteParts.PartID)
                  _SiteParts.Load(ID);
            }
            return _SiteParts;
         }
      }

      public SitePart CurrentSitePart  // SitePart instance from possibly already loaded in-memory SiteParts collection
      {
         get { return getSitePart(int.MaxValue); }
      }

      public SitePart CreateNewSitePart()
      {
         SitePart sitePart = getSitePart(int.MaxValue, true);
         sitePart.PartID = ID;
         SiteParts.DBAdd(sitePart);
         return sitePart;
      }

      // This rather complex method only has these 2 use cases in the present entity type (parts):
      // CurrentSitePart - test existence: no createNewIfMissing
      // CreateNewSitePart() - provide default sitepart: createNewIfMissing
      private SitePart getSitePart(int siteNr = int.MaxValue, bool createNewIfMissing = false)
      {
         // First, test that SiteParts collection refers to the current part, and that the required
         // sitepart exists; if so, return it. If not, create it if requested - else return null

         if (siteNr == int.MaxValue)
            siteNr = AUS.SelSiteNr;  // 2015-11-02, from temporary 32767 to int.MaxValue
         try
         {
            // First throws InvalidOperationException when no site part matches. The catch turns
            // that into either creating a new site part or returning null.
            return SiteParts.First(sitePart => sitePart.SiteNr == siteNr);
         }
         catch (InvalidOperationException)
         {
            // Without createNewIfMissing, a missing site part yields null. Every proxy property
            // below relies on that null to fall back to its default.
            if (createNewIfMissing)
            {
               // The new site part is only added to the in-memory collection here. Writing it to
               // the database is left to the caller, for example SiteParts.DBAdd in
               // CreateNewSitePart.
               SitePart sitepart = new SitePart(WTDP, AUS.SelSiteNr, ID, true);
               SiteParts.Add(sitepart);
               return sitepart;
            }
         }
         return null;
      }

      // Proxy for member of current sitepart subtable instance
      public short Stock
      {
         // Stock, Available, Place, Price, OrderMin, OrderQuant and Preferred all act on the
         // selected site only. Without a site part they read as 0, null or false, and writes are
         // silently dropped.
         get
         {
            SitePart sitepart = CurrentSitePart;
            return sitepart == null ? (short)0 : sitepart.Stock;
         }
         set
         {
            SitePart sitepart = CurrentSitePart;
            if (sitepart != null)
               sitepart.Stock = value;
         }
      }

      // Proxy for member of current sitepart subtable instance
      public short Available
      {
       get
       {
          SitePart sitepart = CurrentSitePart;
          return sitepart == null ? (short)0 : sitepart.Available;
       }
       set
       {
          SitePart sitepart = CurrentSitePart;
          if (sitepart != null)
             sitepart.Available = value;
       }
    }

      // Proxy for member of current sitepart subtable instance
      public string Place
      {
         get
         {
            SitePart sitepart = CurrentSitePart;
            return sitepart == null ? null : sitepart.Place;
         }
         set
         {
            SitePart sitepart = CurrentSitePart;
            if (sitepart != null)
               sitepart.Place = value;
         }
      }

      // Proxy for member of current sitepart subtable instance
      public double Price
      {
         get
         {
            SitePart sitepart = CurrentSitePart;
            return sitepart == null ? 0 : sitepart.Price;
         }
         set
         {
            SitePart sitepart = CurrentSitePart;
            if (sitepart != null)
               sitepart.Price = value;
         }
      }

      // Proxy for member of current sitepart subtable instance
      public short OrderMin
      {
         get
         {
            SitePart sitepart = CurrentSitePart;
            return sitepart == null ? (short)0 : sitepart.OrderMin;
         }
         set
         {
            SitePart sitepart = CurrentSitePart;
            if (sitepart != null)
               sitepart.OrderMin = value;
         }
      }

      // Proxy for member of current sitepart subtable instance
      public short OrderQuant
      {
         get
         {
            SitePart sitepart = CurrentSitePart;
            return sitepart == null ? (short)0 : sitepart.OrderQuant;
         }
         set
         {
            SitePart sitepart = CurrentSitePart;
            if (sitepart != null)
               sitepart.OrderQuant = value;
         }
      }

      // Proxy for member of current sitepart subtable instance
      public bool Preferred
      {
         get
         {
            SitePart sitepart = CurrentSitePart;
            return sitepart != null && sitepart.Preferred;
         }
         set
         {
            SitePart sitepart = CurrentSitePart;
            if (sitepart != null)
               sitepart.Preferred = value;
         }
      }

      #endregion

      // To delete, we only need the active data (non-activated data may not be in the database yet)
      protected override void AssignValuesToDeleteParameters()
      {
         // Deletion is keyed on ID alone, whatever KeyName maps to.
         DeleteCommand.Parameters[WTDataBoundMetaDescriptor.FieldNameToParamName(KeyName)].Value = ID;
      }

      public override Cutter TPCutter
      {
         get
         {
            // The cutter is built and filled from this part only once. Later property changes are
            // not copied into an existing cutter.
            if (base.TPCutter == null)
            {
               base.TPCutter = new PartCutter(WTDP, ID);
               ((PartCutter)_TPCutter).FillFromPart(this);
            }
            return base.TPCutter;
         }
         set { base.TPCutter = value; }
      }

      public override string CutDataWTReportingLocation
      {
         get { return "1-Parts"; }
      }

      public override string ToString()
      {
         return string.Format("{0}, ID={1}, OwnerNr={2}, UNr={3}, UClass={4}, UID={5}, MID='{6}', GroupID={7}",
            base.ToString(), ID, OwnerNr, UNr, UClass, UID, MID, GroupID);
      }

      #region  RevisionBase methods

      public override string GetRevisionEntityFieldName()
      {
         // Revisions are matched on the PartID column, so changes written by other components can
         // be found.
         return "PartID";  // <EntityName>ID as we need to find changes reported by other WOP components
      }

      public override string GetRevisionEntityName()
      {
         return "Part"; // <EntityName>
      }

      public override string CutDataEntityDescription
      {
         // A UNr of 0 leaves out the number prefix. For example, UNr 4711 with Descript "Insert"
         // gives "4711 Insert". A null UNr is not 0, so it yields a leading space before Descript.
         get { return $"{(UNr == 0 ? "" : UNr.ToString() + " ")}{Descript}"; }
      }

      public override string GetRevisionEntityDescription()
      {
         return MID + "   " + Descript;
      }

      public override string GetRevisionsTableName()
      {
         // The instance is created only to read its table name and is never saved.
         PartRevision prPrototype = new PartRevision();  // For its table name static feature only
         return prPrototype.TableName;
      }

      public override RevisionBase GetRevisionInstance(WTDataProvider wtdp, int nr)
      {
         return new PartRevision(wtdp, nr);
      }
      #endregion

      #region IRevisionCompatible<Part> methods

      /// <summary>
      /// Parts have no cascaded revisions, so callers are expected to check this before asking for
      /// a cascaded command.
      /// </summary>
      public override bool HasCascaded()
      {
         return false;
      }

      public override DbCommand GetCascadedCommand()
      {
         // This always throws. It is only reachable if HasCascaded is ignored.
         throw new WTEntityException("Error! Part: the method GetCascadedCommand() must not ever be called!");
      }
      #endregion

      protected override void FillDataFromWTDataSet(WTDataSet wtds)
      {
         // Only the first row of the default table is used. An empty table throws here.
         FillDataFromWTDataSet(wtds.GetDefaultTable().Rows[0]);
      }

      // Implement the IUpdatableFromCat interface
      public WTDataBound GetWTDataBoundInstance(WTDataProvider wtdp, int keyvalue)
      {
         return new Part(WTDP, Convert.ToInt64(keyvalue));
      }

      public void FillDataFromCatalog(DataRow dr)
      {
         // Keys and owner are set here because ReplaceDataFromCatalog leaves the key alone. That
         // way an existing part can be refreshed without changing its identity.
         ID = WTDataProvider.GetFieldValueAsInt(dr, "ID");
         Nr = WTDataProvider.GetFieldValueAsInt(dr, "Nr");
         OwnerNr = WTDataProvider.GetFieldValueAsShort(dr, "OwnerNr");
         ReplaceDataFromCatalog(dr);
      }

      // Update this ToolBase object from a data row.
      public override void ReplaceDataFromCatalog(DataRow dr)
      {
         base.ReplaceDataFromCatalog(dr);  // key bypassed in this data row
         MeasurePoint = WTDataProvider.GetFieldValueAsBool(dr, "MeasurePoint");
         SpinArc = WTDataProvider.GetFieldValueAsFloat(dr, "SpinArc");
         int? spindir = WTDataProvider.GetFieldValueAsNullableInt(dr, "SpinDir");
         // Casting the nullable int to short? keeps null as null.
         SpinDir = spindir == null ? null : (short?)spindir;
         NeckDia = WTDataProvider.GetFieldValueAsFloat(dr, "NeckDia");
         UseLength = WTDataProvider.GetFieldValueAsFloat(dr, "UseLength");
         InfoLink1 = WTDataProvider.GetFieldValueAsString(dr, "InfoLink1");
         InfoLink2 = WTDataProvider.GetFieldValueAsString(dr, "InfoLink2");
         InfoLink3 = WTDataProvider.GetFieldValueAsString(dr, "InfoLink3");
         WearPart = WTDataProvider.GetFieldValueAsBool(dr, "WearPart");
         PackageSize = (short)WTDataProvider.GetFieldValueAsInt(dr, "PackageSize");
         IsUnique = WTDataProvider.GetFieldValueAsBool(dr, "IsUnique");
         YInfluence = WTDataProvider.GetFieldValueAsFloat(dr, "YInfluence");
         ArcInfluenceX = (short)WTDataProvider.GetFieldValueAsInt(dr, "ArcInfluenceX");
         ArcInfluenceZ = (short)WTDataProvider.GetFieldValueAsInt(dr, "ArcInfluenceZ");
         MasksSubNr = (short)WTDataProvider.GetFieldValueAsInt(dr, "MasksSubNr");
         GroupID = WTDataProvider.GetFieldValueAsInt(dr, "GroupID");
         PartPicID = WTDataProvider.GetFieldValueAsNullableInt(dr, "PartPicID");
         MID = WTDataProvider.GetFieldValueAsString(dr, "MID");
         DateTime umDate = WTDataProvider.GetFieldValueAsDateTime(dr, "UMDate");
         // Take the row's date and signature only when this part has no date yet or the row is
         // strictly newer. An equal or older date keeps the existing UMDate and USign, so
         // replaying an older catalogue row never overwrites newer authorship.
         if (UMDate != null && umDate > UMDate || UMDate == null)
         {  // We want the latest info only
            UMDate = umDate;
            USign = WTDataProvider.GetFieldValueAsString(dr, "USign");
         }
   }

      // Update the datarow of all datarows of active parts with the owner nr = ownerNr
      // Use this when only the selected owner's parts data are updated
      public static int UpdateUMDateForOwnerParts(DateTime? umDate, short ownerNr)
      {
         // This stamps every part row of the owner with the same date, whatever its current
         // UMDate, and returns the number of rows changed. A null umDate clears the date.
         const string sqlStatement = @"UPDATE Parts SET UMDate=@UMDate WHERE OwnerNr=@OwnerNr;";
         WTDataProvider wtdp = WTDataProvider.GetDefaultInstance();
         return wtdp.ExecuteNonQuery(
            GetWTDataProvider().GetCommand(sqlStatement,
                                              new[] { "@UMDate", "@OwnerNr" }, new object[] { umDate, ownerNr }, false), null, null, false);
      }
   }
}
