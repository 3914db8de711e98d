using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// One block of cutting data of a tool or part; MaskNr is the template it is shown with.
    /// </summary>
    [DBTable("CutData", "Nr", KeyName = "Nr")]
    public class CutData : WTDataBound
    {
        [DBFieldInt]
        public int Nr { get; set; }

        public short MaskNr { get; set; }
    }

    /// <summary>
    /// The cutting data blocks of a tool (ParentId = its Nr).
    /// </summary>
    public class CutDataList : WTDataBoundList<CutData>
    {
        public CutDataList(WTDataProvider wtdp)
            : base(wtdp)
        {
        }

        public int ParentId { get; protected set; }

        protected virtual string ParentFieldName
        {
            get { return "ToolNr"; }
        }

        protected override string GetQuery()
        {
            return string.Format("SELECT * FROM {0} WHERE {1}=@ParentId ORDER BY Nr;", ItemTableName, ParentFieldName);
        }

        protected override string[] QueryParameterNames
        {
            get { return new[] { "@ParentId" }; }
        }

        protected override object[] QueryParameterValues
        {
            get { return new object[] { ParentId }; }
        }

        public void Load(int parentId)
        {
            ParentId = parentId;
            Load();
        }
    }

    /// <summary>
    /// The cutting data blocks of the databases from version 6 on (table CutData10).
    /// </summary>
    public class CutDataList10 : CutDataList
    {
        public CutDataList10(WTDataProvider wtdp)
            : base(wtdp)
        {
        }

        public override string ItemTableName
        {
            get { return "CutData10"; }
        }
    }

    /// <summary>
    /// The cutting data blocks of a part (ParentId = its ID).
    /// </summary>
    public class PartCutDataList : CutDataList
    {
        public PartCutDataList(WTDataProvider wtdp, long partId)
            : base(wtdp)
        {
            ParentId = (int)partId;
        }

        protected override string ParentFieldName
        {
            get { return "PartID"; }
        }
    }

    public class PartCutDataList10 : CutDataList10
    {
        public PartCutDataList10(WTDataProvider wtdp, long partId)
            : base(wtdp)
        {
            ParentId = (int)partId;
        }

        protected override string ParentFieldName
        {
            get { return "PartID"; }
        }
    }
}
