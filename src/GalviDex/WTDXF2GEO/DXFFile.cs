/*
 * Parses the file as pairs of lines, a group code then its value, collecting a record's codes
 * until the next code 0. Each code 0 closes the record before it; while the ENTITIES section is
 * current, that record goes to AddEntity, which builds a LINE or ARC with its layer and adds it to
 * Entities.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using GalviDex.ShapeLibrary;

namespace GalviDex.WTDXF2GEO {
    /// <summary>
    /// Reads the LINE and ARC entities of the ENTITIES section of an ASCII DXF file, each with
    /// its layer. Other entities and sections are skipped.
    /// </summary>
    class DXFFile {
        public DXFEntities Entities = new DXFEntities();

        public DXFFile(string path) {
            string[] lines = File.ReadAllLines(path);
            bool inEntities = false;
            string kind = null;
            var values = new Dictionary<int, string>();
            // Two lines make one pair, so a trailing odd line is ignored; a code line that is not
            // an integer throws.
            for (int i = 0; i + 1 < lines.Length; i += 2) {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                string value = lines[i + 1].Trim();
                // The name after 0/SECTION comes as code 2, so ENTITIES turns entity reading on
                // and any other name turns it off.
                if (code == 2 && kind == "SECTION")
                    inEntities = value == "ENTITIES";
                if (code != 0) {
                    // A repeated code keeps its last value.
                    values[code] = value;
                    continue;
                }
                // This must run before kind and values are replaced; ENDSEC closes the section's
                // last entity, and non-entity records are dropped in AddEntity.
                if (inEntities)
                    AddEntity(kind, values);
                kind = value;
                values.Clear();
            }
        }

        private void AddEntity(string kind, Dictionary<int, string> values) {
            DXFGeomertyEntitiy entity;
            if (kind == "LINE")
                entity = new DXFLine { Start = new Point(Number(values, 10), Number(values, 20)), End = new Point(Number(values, 11), Number(values, 21)) };
            else if (kind == "ARC")
                entity = new DXFArc { Center = new Point(Number(values, 10), Number(values, 20)), Radius = Number(values, 40), StartAngle = Number(values, 50), EndAngle = Number(values, 51), ExtrusionZ = values.ContainsKey(230) ? Number(values, 230) : 1 };
            else
                return;
            // Without code 8 the layer stays null.
            string layerName;
            if (values.TryGetValue(8, out layerName))
                entity.layer = new DXFLayer { Name = layerName };
            Entities.Add(entity);
        }

        /// <summary>
        /// Invariant culture reads "2.5" as 2.5 on any locale; a missing code throws
        /// KeyNotFoundException.
        /// </summary>
        private static double Number(Dictionary<int, string> values, int code) {
            return double.Parse(values[code], CultureInfo.InvariantCulture);
        }
    }
}
