using System.Linq;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;
using Xunit;

namespace GalviDex.Tests
{
    // Against the MariaDB that stubs/mariadb.sh starts, through WTDataProvider.cfg.
    public class EntityTests
    {
        readonly WTDataProvider wtdp = WTDataProvider.GetDefaultInstance();

        Part InsertPart(int unr)
        {
            var part = new Part(wtdp, 0) { Descript = "Insert", MID = "CNMG 120408", UNr = unr, DMC = 12.5f };
            part.DBInsert();
            return part;
        }

        // A site takes the next number, and a blank name is made from it; a given name is kept.
        [Fact]
        public void SiteRoundTrip()
        {
            var site = new Site(wtdp);
            site.DBInsert();
            Assert.Equal("New site " + site.Nr, site.Name);

            var loaded = new Site(wtdp, site.Nr);
            loaded.FillData(false);
            Assert.Equal(site.Name, loaded.Name);
            loaded.Name = "Branch";
            loaded.DBUpdate();
            var again = new Site(wtdp, site.Nr);
            again.FillData(false);
            Assert.Equal("Branch", again.Name);

            again.DBDelete();
            Assert.Throws<WTRecordNotFoundException>(() => new Site(wtdp, site.Nr).FillData(false));

            var named = new Site(wtdp, 0, "Plant");
            named.DBInsert();
            var loadedNamed = new Site(wtdp, named.Nr);
            loadedNamed.FillData(false);
            Assert.Equal("Plant", loadedNamed.Name);
            named.DBDelete();
        }

        // A new part gets its number from the database and a site part at the selected site; update
        // and delete carry that site part along.
        [Fact]
        public void PartRoundTripWithItsSiteData()
        {
            var part = InsertPart(4701);
            Assert.True(part.ID > 0);
            var siteParts = new SitePartsList(wtdp, 0);
            siteParts.Load(part.ID);
            Assert.Equal(AppUserSelections.GetInstance().SelSiteNr, siteParts.Single().SiteNr);

            var loaded = new Part(wtdp, part.ID);
            loaded.FillData(false);
            // SpinDir was written as NULL, which reads as its DefaultValue.
            Assert.Equal(new object[] { "Insert", "CNMG 120408", 4701, 12.5f, (short)1, (short)1 }, new object[] { loaded.Descript, loaded.MID, loaded.UNr, loaded.DMC, loaded.OwnerNr, loaded.SpinDir });
            loaded.Descript = "Insert worn";
            loaded.Stock = 7;
            loaded.DBUpdate();

            var again = new Part(wtdp, part.ID);
            again.FillData(false);
            Assert.Equal("Insert worn", again.Descript);
            Assert.Equal(7, again.Stock);

            again.DBDelete();
            Assert.False(again.RecordExists(part.ID));
            siteParts.Load(part.ID);
            Assert.Empty(siteParts);
        }

        // A catalogue row fills a part, key included; an older row keeps the newer author.
        [Fact]
        public void PartFromCatalogRow()
        {
            var source = InsertPart(4702);
            try
            {
                source.USign = "cat";
                source.DBUpdate();
                Part.UpdateUMDateForOwnerParts(new System.DateTime(2024, 5, 1), source.OwnerNr);
                var row = wtdp.OpenDataset("SELECT * FROM Parts WHERE ID=@ID", new[] { "@ID" }, new object[] { source.ID }).GetRows().Single();

                var part = new Part(wtdp, 0);
                part.FillDataFromCatalog(row);
                Assert.Equal(new object[] { source.ID, "Insert", 12.5f, "cat", new System.DateTime(2024, 5, 1) }, new object[] { part.ID, part.Descript, part.DMC, part.USign, part.UMDate });

                part.USign = "me";
                row["UMDate"] = new System.DateTime(2020, 1, 1);
                part.ReplaceDataFromCatalog(row);
                Assert.Equal("me", part.USign);
            }
            finally
            {
                source.DBDelete();
            }
        }

        // LoadByUNr finds the site row of the part with that number and then the part's own data.
        [Fact]
        public void ActionPartLoadByUNr()
        {
            var part = InsertPart(4703);
            try
            {
                part.Stock = 3;
                part.DBUpdate();
                var actionPart = new ActionPart(wtdp) { UNr = 4703 };
                Assert.True(actionPart.LoadByUNr());
                Assert.Equal(new object[] { part.ID, (short)3, "CNMG 120408", "4703" }, new object[] { actionPart.PartID, actionPart.Stock, actionPart.MID, actionPart.DisplayedID });
                Assert.False(new ActionPart(wtdp) { UNr = 4799 }.LoadByUNr());
            }
            finally
            {
                part.DBDelete();
            }
        }

        // A revision row goes through WTEntity's own insert, load, update and delete; the part's
        // highest revision (its revisions carry the part's Nr) and the state names come from the
        // database.
        [Fact]
        public void RevisionRoundTripAndStates()
        {
            var part = InsertPart(4704);
            part.Nr = 4704;
            var revision = new PartRevision(wtdp, 0) { PartID = 4704, Revision = 2, ChangeToState = 1 };
            try
            {
                Assert.Equal(1, part.GetMaxRevision());
                revision.DBInsert();
                Assert.True(revision.RecordExists(revision.NrAsInt));
                var loaded = new PartRevision(wtdp, 0);
                loaded.FillData(revision.Nr, false);
                loaded.Revision = 3;
                loaded.ChangeToState = 2;
                loaded.DBUpdate();
                Assert.Equal(3, part.GetMaxRevision());
                Assert.Equal(new[] { "Edit", "Released", "" }, new[] { part.GetRevisionStateName(RevisionStates.Edit), part.GetRevisionStateName((RevisionStates)2), part.GetRevisionStateName((RevisionStates)9) });
            }
            finally
            {
                revision.DBDelete();
                part.DBDelete();
            }
            Assert.False(revision.RecordExists(revision.NrAsInt));
        }

        // A menu selection whose record is gone gives no current part; an empty table has no numbers.
        [Fact]
        public void NotFound()
        {
            var part = InsertPart(4705);
            TempSettings.GetInstance().ActivePartID = part.ID;
            Assert.Equal(part.ID, ((Part)ToolAndPartBase.GetCurrentToolPart("Part", wtdp)).ID);
            part.DBDelete();
            Assert.Null(ToolAndPartBase.GetCurrentToolPart("Part", wtdp));
            Assert.Throws<WTRecordNotFoundException>(() => WTEntity.GetMinNr(wtdp, "CutData"));
        }
    }
}
