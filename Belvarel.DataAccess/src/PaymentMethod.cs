namespace Belvarel.DataAccess
{
    /// <summary>
    /// The payment methods.
    /// </summary>
    public enum PaymentMethod
    {
        /// <summary>
        /// Direct 
        /// </summary>
        Direct,

        /// <summary>
        /// PayPal 
        /// </summary>
        PayPal,

        /// <summary>
        /// Shop
        /// </summary>
        Shop,
    }
}
