/*
 * A photographer record that serves both as a SQLite row keyed by Id and as the target of the web
 * API's JSON. The modification dates are strings that PhotographerRepository parses with
 * DateTime.Parse to decide whether to download images again. Token is set from the token used for
 * the request.
 */
using SQLite;
using Galnolio.DataAccess;
using Newtonsoft.Json;

namespace Belvarel.DataAccess
{
    public class Photographer : BaseEntity
    {
        public Photographer()
        {
        }

        public override object PrimaryKey
        {
            get
            {
                return Id;
            }
        }

		[PrimaryKey]
		public string Id { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string WebSiteUrl { get; set; }

		public string FreeText { get; set; }

        public string CreateDate { get; set; }
 		public string ModificationDate { get; set; }
 		public string BackgroundModificationDate { get; set; }
 		public string LogoModificationDate { get; set; }
 		public string PromotionModificationDate { get; set; }                

		public string Token { get; set; }

		/// <summary>
		/// PhotographerRepository sets this to true on the stored copy when the server answers with
		/// status 402.
		/// </summary>
		public bool SubscriptionIsInactive { get; set; }

		public override string ToString()
		{
			return string.Format("[Settings: Id={0}, Token={1}]", Id, Token);
		}
    }
}
