/*
 * Holds a list of DXF geometry entities and filters it by layer name.
 */
using System;
using System.Collections.Generic;

namespace GalviDex.WTDXF2GEO {
    class DXFEntities {
        #region Members

        public List<DXFGeomertyEntitiy> Entities;

        public DXFGeomertyEntitiy Add(DXFGeomertyEntitiy entity) {
            Entities.Add(entity);
            return entity;
        }
        #endregion

        #region Constructor
        public DXFEntities() {
            Entities = new List<DXFGeomertyEntitiy>();
        }
        #endregion
        /// <summary>
        /// Returns a new container with the entities whose layer name matches layerName exactly,
        /// case included; it is empty when none match, and this list is left unchanged.
        /// </summary>
        public DXFEntities getAllFromLayer(string layerName) {
            DXFEntities entities = new DXFEntities();
            foreach (DXFGeomertyEntitiy entity in this.Entities) {
                if (entity.layer.Name.Equals(layerName)) {
                    entities.Entities.Add(entity);
                }
            }
            return entities;
        }
    }
}
