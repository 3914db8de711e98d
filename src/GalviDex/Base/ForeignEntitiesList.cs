using System;

namespace GalviDex.Base
{
    /// <summary>
    /// The records that belong to one parent record (ParentId), as the subclass's query selects
    /// them; each is made by GetItemInstance.
    /// </summary>
    public abstract class ForeignEntitiesList<T> : WTDataBoundList<T>
        where T : WTDataBound, new()
    {
        protected ForeignEntitiesList(WTDataProvider wtdp, int parentId)
            : base(wtdp)
        {
            ParentId = parentId;
        }

        public int ParentId { get; private set; }

        public void ForEach(Action<T> action)
        {
            foreach (T item in this)
                action(item);
        }
    }
}
