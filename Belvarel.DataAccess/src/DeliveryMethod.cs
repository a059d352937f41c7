namespace Belvarel.DataAccess
{
    /// <summary>
    /// Delivery methods
    /// </summary>
    public enum DeliveryMethod
    {
        /// <summary>
        /// None
        /// </summary>
        None,
        
        /// <summary>
        /// Shop
        /// </summary>
        Shop,
        
        /// <summary>
        /// Home
        /// </summary>
        Home,
    }
}
