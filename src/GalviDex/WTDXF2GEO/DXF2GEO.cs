/*
 * Converts a DXF drawing into GEO entities and can write them to a GEO file. The drawing is
 * loaded, its entities transformed and deduplicated, then split by the CUT, SHANK and NOCUT
 * layers. Each layer's entities are grouped into profiles within the given tolerance and checked.
 * A test on the merged profiles picks one of two groupings, which is merged and closed before GEO
 * entities are generated. ConvertToList runs the same steps for CUT and NOCUT only, without
 * closing, and returns raw entities.
 */
using System;
using System.Collections.Generic;
using GalviDex.ShapeLibrary;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace GalviDex.WTDXF2GEO {
    public static class DXF2GEO {
        /// <summary>
        /// Writes the converted entities behind a leading point entity at the origin; conversion
        /// must yield at least one entity, since that point copies the first entity's cut flag.
        /// </summary>
        public static void Convert(string DXFFileIn, string GEOFileOut, double tolerance) {
            List<GEOEntity> entities = ConvertToGEOEntities(DXFFileIn, tolerance);
            GEOEntity writeZeroCut = new GEOEntity();
            writeZeroCut.endPoint = writeZeroCut.startPoint = Point.Zero;
            writeZeroCut.type = GEOType.point;
            writeZeroCut.iscut = entities[0].iscut;
            entities.Insert(0, writeZeroCut);
            GEOWriter wr = new GEOWriter(GEOFileOut);
            wr.WriteToFile(entities);
        }

        /// <summary>
        /// Throws DXFNotFoundException when the file is absent and GEOConversionException when none
        /// of the three layers holds an entity; tolerance feeds both profile search and profile
        /// closing.
        /// </summary>
        public static List<GEOEntity> ConvertToGEOEntities(string DXFFileIn, double tolerance) {
            if (!File.Exists(DXFFileIn))
                throw new DXFNotFoundException("File " + Path.GetFileName(DXFFileIn) + " not found in Exchange folder. Conversion to Geo file failed.");
            DXFFile file = new DXFFile(DXFFileIn);
            DXFUtilities.TransformAllEntities(file.Entities.Entities);
            //Remove exact duplicates
            file.Entities.Entities = file.Entities.Entities.Distinct().ToList();
            DXFEntities cutEntities, shankEntities, nocutEntities;
            // getAllFromLayer matches layer names case-sensitively, so a layer named cut in lower
            // case is not picked up.
            cutEntities = file.Entities.getAllFromLayer("CUT");
            shankEntities = file.Entities.getAllFromLayer("SHANK");
            nocutEntities = file.Entities.getAllFromLayer("NOCUT");
            if (cutEntities.Entities.Count == 0 && shankEntities.Entities.Count == 0 && nocutEntities.Entities.Count == 0)
                throw new GEOConversionException("File " + Path.GetFileName(DXFFileIn) + " doesn't contain any entities in CUT, SHANK or NOCUT layer.");
            List<DXFProfile> cutProfiles = DXFUtilities.SearchForProfiles(cutEntities, tolerance);
            List<DXFProfile> shankProfiles = DXFUtilities.SearchForProfiles(shankEntities, tolerance);
            List<DXFProfile> nocutProfiles = DXFUtilities.SearchForProfiles(nocutEntities, tolerance);
            DXFUtilities.CheckProfiles(cutProfiles);
            DXFUtilities.CheckProfiles(shankProfiles);
            DXFUtilities.CheckProfiles(nocutProfiles);
            DXFProfile finalProfile = new DXFProfile();

            //NONCUTTING GEOMETRY e.g. Swagger
            if (IsNonCuttingDXF(cutProfiles, shankProfiles, nocutProfiles)) {
                // Non-cutting case: CUT is closed on its own, SHANK and NOCUT are merged and
                // closed together, and the two closed results are joined with CUT first.
                DXFProfile profileCross = DXFUtilities.CloseCompleteProfile(DXFUtilities.MergeProfiles(cutProfiles), tolerance);
                DXFProfile profileNoCross = DXFUtilities.CloseCompleteProfile(DXFUtilities.MergeProfiles(new List<DXFProfile>(shankProfiles).AddList(nocutProfiles)), tolerance);
                finalProfile.Entities = new List<DXFGeomertyEntitiy>(profileCross.Entities).AddList(profileNoCross.Entities);
            }
            //CUTTING GEOMETRY e.g. Stator
            else {
                // Cutting case: CUT and SHANK are merged as one run, NOCUT is merged separately
                // and appended, and only then is the combined profile closed once.
                finalProfile = new DXFProfile() { Entities = new List<DXFGeomertyEntitiy>(DXFUtilities.MergeProfiles(cutProfiles.AddList(shankProfiles))).AddList(DXFUtilities.MergeProfiles(nocutProfiles)) };
                finalProfile = DXFUtilities.CloseCompleteProfile(finalProfile, tolerance);
            }
            return DXFUtilities.GenerateGEOEntities(finalProfile);
        }

        /// <summary>
        /// Loads, deduplicates and searches profiles like ConvertToGEOEntities, but ignores SHANK,
        /// skips the non-cutting test and closing, and returns raw entities from the merged
        /// profile.
        /// </summary>
        public static List<GEOEntity> ConvertToList(string DXFFileIn, double tolerance) {
            if (!File.Exists(DXFFileIn))
                throw new DXFNotFoundException("File " + Path.GetFileName(DXFFileIn) + " not found in Exchange folder. Conversion to Geo file failed.");
            DXFFile file = new DXFFile(DXFFileIn);
            DXFUtilities.TransformAllEntities(file.Entities.Entities);
            //Remove exact duplicates
            file.Entities.Entities = file.Entities.Entities.Distinct().ToList();
            DXFEntities cutEntities, nocutEntities;
            cutEntities = file.Entities.getAllFromLayer("CUT");
            nocutEntities = file.Entities.getAllFromLayer("NOCUT");
            if (cutEntities.Entities.Count == 0 && nocutEntities.Entities.Count == 0)
                throw new GEOConversionException("File " + Path.GetFileName(DXFFileIn) + " doesn't contain any entities in CUT or NOCUT layer.");
            List<DXFProfile> cutProfiles = DXFUtilities.SearchForProfiles(cutEntities, tolerance);
            List<DXFProfile> nocutProfiles = DXFUtilities.SearchForProfiles(nocutEntities, tolerance);
            DXFUtilities.CheckProfiles(cutProfiles);
            DXFUtilities.CheckProfiles(nocutProfiles);
            DXFProfile finalProfile = new DXFProfile();
            finalProfile = new DXFProfile() { Entities = new List<DXFGeomertyEntitiy>(DXFUtilities.MergeProfiles(cutProfiles.AddList(nocutProfiles))) };
            return DXFUtilities.GenerateRawGEOEntities(finalProfile.Entities);
        }


        /// <summary>
        /// Chooses the branch in ConvertToGEOEntities: true only when the merged CUT profile is
        /// closed with the X axis and the merged SHANK or NOCUT profile starts at the X axis.
        /// </summary>
        private static bool IsNonCuttingDXF(List<DXFProfile> CutProfile, List<DXFProfile> ShankProfile, List<DXFProfile> NocutProfile) {
            DXFProfile cutProfile = new DXFProfile();
            cutProfile.Entities = DXFUtilities.MergeProfiles(CutProfile);
            DXFProfile shankProfile = new DXFProfile();
            shankProfile.Entities = DXFUtilities.MergeProfiles(ShankProfile);
            DXFProfile nocutProfile = new DXFProfile();
            nocutProfile.Entities = DXFUtilities.MergeProfiles(NocutProfile);
            return (cutProfile.ClosedWithXAxis && (shankProfile.StartsAtXAxis || nocutProfile.StartsAtXAxis));
        }
    }
}
