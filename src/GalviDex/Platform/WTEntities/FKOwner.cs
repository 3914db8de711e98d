namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A record that belongs to an owner (a company sharing the database).
    /// </summary>
    public interface IHasOwner
    {
        short OwnerNr { get; set; }
    }

    /// <summary>
    /// The owner key of records.
    /// </summary>
    public static class FKOwner
    {
        /// <summary>
        /// False while the record has no owner (0).
        /// </summary>
        public static bool AreOwnerKeysConsistent(IHasOwner entity)
        {
            return entity.OwnerNr > 0;
        }

        public static void SetNewKeys(IHasOwner entity, short ownerNr)
        {
            entity.OwnerNr = ownerNr;
        }
    }
}
