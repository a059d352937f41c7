/*
 * Collects the string constants used by the data layer. These are web API route fragments appended
 * to the service base address, media type values sent as the type query parameter, header names,
 * the port for direct calls to a photographer device, and the keys of values stored in the
 * Settings table.
 */
using System;

namespace Belvarel.DataAccess
{
    public class DAConstants
    {
		public const string HeaderKey = "Authorization";
		public const string OrderIdKey = "OrderId";
        public const string HeaderContentType = "Content-Type";
        public const string GetPhotographerAction = "/Photographer";
        public const string GetMediaAction = "/Media";
        public const string GetProductAction = "/Product";

        public const string GetOrderAction = "/Orders";
        /// <summary>
        /// These are format templates; string.Format puts an id into the placeholder.
        /// </summary>
        public const string PostPhotoAction = "/images/{0}";
		public const string GetMissingPhotoAction = "/Orders/{0}/items";

        public const string BackgroundType = "background";
        public const string LogoType = "logo";
        public const string PromotionType = "promotion";
        public const string ProductType = "product";

        /// <summary>
        /// These two paths are appended after an /api prefix on a photographer device address that
        /// uses PortNumer as its port, not on the service base address.
        /// </summary>
        public const string Avability = "/availability";
        public const string SubscriptionAvability = "/subscription";
        public const string PortNumer = "599";

        /// <summary>
        /// These are Settings table keys. The modification date keys hold date strings that
        /// PhotographerRepository compares with the photographer's dates to decide whether to
        /// download an image again.
        /// </summary>
        public const string TokenKey = "PhotographerToken";
		public const string UserNameKey = "UserName";
		public const string UserPhoneKey = "UserPhone";
		public const string ModificationDateKey = "ModificationDate";
		public const string BackgroundModificationKey = "BackgroundModificationDate";
		public const string LogoModificationKey = "LogoModificationDate";
		public const string PromotionModificationDateKey = "PromotionModificationDate";

        public const string GsmTransferKey = "GsmTransfer";
        public const string PhotographerAddressKey = "PhotographerAddress";
        public const string TransferTypeKey = "TransferType";
        public const string OrderGuidKey = "OrderGuid";
		public const string DefaultProductKey = "DefaultProduct";
    }
}
