/*
 * Keeps DXF layers in an ordered list that callers can insert into by position, look up by index
 * or name, and remove from.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalviDex.WTDXF2GEO {
    class DXFLayers {
        #region Constructor
        public DXFLayers() {
            layers = new List<DXFLayer>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Before is one-based: Before 1 inserts at index 0 and Before 3 at index 2, pushing later
        /// layers back.
        /// </summary>
        public DXFLayer AddLayer(string name, int Before) {
            DXFLayer layer = new DXFLayer();
            layer.Name = name;
            layers.Insert(Before - 1, layer);
            return layer;
        }

        public DXFLayer AddLayer(DXFLayer dXFLayer) {
            layers.Add(dXFLayer);
            return dXFLayer;
        }


        /// <summary>
        /// Inserts just after zero-based index After, so After 0 places the new layer at index 1.
        /// </summary>
        public DXFLayer AddLayerAfter(string name, int After) {
            DXFLayer layer = new DXFLayer();
            layer.Name = name;
            layers.Insert(After + 1, layer);
            return layer;
        }

        public int Count() {
            return layers.Count;
        }

        public DXFLayer Item(int index) {
            return layers[index];
        }

        public DXFLayer GetLayer(string layerName) {
            // Name lookup ignores case under the invariant culture and returns null when no layer
            // matches, unlike the case-sensitive filter in DXFEntities.
            return layers.FirstOrDefault(l => layerName.Equals(l.Name, StringComparison.InvariantCultureIgnoreCase));
        }

        public DXFLayer GetLayer(int index) {
            return Item(index);
        }

        public void Remove(int index) {
            layers.RemoveAt(index);
        }
        #endregion

        #region Members

        public List<DXFLayer> layers;
        #endregion
    }
}
