/*
 * Holds app-wide services in a singleton that is created on first access to Instance. The services
 * are a translator for the Greek language resource, a database connection, the web service base
 * address and a default product. The constructor builds the translator, the connection and the
 * address together.
 */
using System;
using System.Reflection;
using Galnolio.MvvmCross.TranslatePlugin;
using Belvarel.DataAccess;

namespace Belvarel
{
    public class BelvarelContext
	{
        private static BelvarelContext instance;

        public static BelvarelContext Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BelvarelContext();
                }
                return instance;
            }
        }

        public Product DefaultProduct
        {
            get;set;
        }

		public TranslatePlugin Translator
		{
			get;
			private set;
		}

		public DatabaseConnection DbConnection
		{
			get;
			private set;
		}

		public Uri WSUrl
		{
			get;
			set;
		}

		public BelvarelContext()
		{
			InitializeLanguage();
			DbConnection = new DatabaseConnection();
            // The address comes from the environment variable when it is set, otherwise from the
            // built-in default. Uri throws if the value is not an absolute URI.
            WSUrl = new Uri(Environment.GetEnvironmentVariable("BELVAREL_WS_URL") ?? @"https://photo-service.example/api");
		}

		void InitializeLanguage()
		{
			Translator = new TranslatePlugin(new AssemblyName("Belvarel"), Language.el);
		}
	}
}
