using System;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// The rules under which revisions are kept: none, ISO or FDA.
    /// </summary>
    public enum TrackModes
    {
        None = 0,
        ISO = 1,
        FDA = 2
    }

    /// <summary>
    /// The revision control settings of the database (the one row of table
    /// RevisionControlSettings): whether parts, tools and tool lists keep revisions, and the mode.
    /// Each setting is read from the database when asked and written to it when set.
    /// </summary>
    public class RevisionControlSettings
    {
        private readonly WTDataProvider wtdp;

        public RevisionControlSettings(WTDataProvider wtdp)
        {
            this.wtdp = wtdp;
        }

        public bool TrackParts
        {
            get { return Convert.ToBoolean(Get("TrackParts")); }
            set { Set("TrackParts", value); }
        }

        public bool TrackTools
        {
            get { return Convert.ToBoolean(Get("TrackTools")); }
            set { Set("TrackTools", value); }
        }

        public bool TrackToolLists
        {
            get { return Convert.ToBoolean(Get("TrackToolLists")); }
            set { Set("TrackToolLists", value); }
        }

        public TrackModes TrackMode
        {
            get { return (TrackModes)Convert.ToInt32(Get("TrackMode")); }
            set { Set("TrackMode", (int)value); }
        }

        private object Get(string column)
        {
            return wtdp.ExecuteScalar(string.Format("SELECT {0} FROM RevisionControlSettings;", column));
        }

        private void Set(string column, object value)
        {
            wtdp.ExecuteScalar(string.Format("UPDATE RevisionControlSettings SET {0}=@Value;", column), new[] { "@Value" }, new[] { value });
        }
    }
}
