using System.Threading.Tasks;
using Belvarel.DataAccess;

namespace Belvarel.Interfaces
{
    /// <summary>
    /// Platform interface to manage the payment with PayPal
    /// </summary>
    public interface IPayPalService
    {
        string Path { get; }
        Task<string> GetPayPalButtonContent();
        Task SavePayPalTransactionFile(string merchantID, double price, Currency currency);
        /// <summary>
        /// Removes the transaction file written by SavePayPalTransactionFile.
        /// </summary>
        void DeletePayPalTransactionFile();
    }
}
