namespace Belvarel.Interfaces
{
    /// <summary>
    /// Interface for managing phone calls including opening the phone call initiation activity
    /// </summary>
    public interface IPhoneCallService
    {
        /// <summary>
        /// Opens the phone call initiation activity
        /// </summary>
        /// <param name="phoneNumber">The phone number to call</param>
        void CallToNumber(string phoneNumber);
    }
}
