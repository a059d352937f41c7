namespace Belvarel.DataAccess
{
    /// <summary>
    /// Currency type
    /// </summary>
    public enum Currency
    {
        /// <summary>
        /// The numeric values follow declaration order, so reordering the members changes any
        /// stored values.
        /// </summary>
        EUR,

        USD,

        PLN,
    }
}
