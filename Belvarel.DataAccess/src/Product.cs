/*
 * A product that is stored as a SQLite row and also read from the web API as JSON; the table
 * mapping ignores ImageEntity and PriceWithCurrency. Each instance resolves the translation plugin
 * from MvvmCross when it is created. MvvmCross must therefore be set up before any product is
 * built, including when rows are read or JSON is parsed.
 */
using Galnolio.DataAccess;
using SQLite;
using MvvmCross;
using Galnolio.MvvmCross.TranslatePlugin;

namespace Belvarel.DataAccess
{
    public class Product : BaseEntity
    {
		readonly ITranslatePlugin Translator = Mvx.Resolve<ITranslatePlugin>();

		public Product()
		{
		}

		public override object PrimaryKey
		{
			get
			{
				return Id;
			}
		}


		[PrimaryKey, Unique]
		public int Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public int Size { get; set; }

		public float Price { get; set; }

		public string CreateDate { get; set; }

		public string ModificationDate { get; set; }

		[Ignore]
		public Image ImageEntity { get; set; }

		[Ignore]
		public string PriceWithCurrency { get { return string.Format("{0} {1}", Price, Translator.GetText("Currency")); } }

		public override string ToString()
		{
			return string.Format("[Settings: Id={0}, Name={1}]", Id, Name);
		}

    }
}
