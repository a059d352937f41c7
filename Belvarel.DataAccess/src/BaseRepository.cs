/*
 * Gives repository subclasses one photographer record, held in a static field that every instance
 * and subclass shares, so a photographer set through one repository is seen by all of them. Token
 * loads the record from the local database on first use. The Photographer setter replaces the
 * record and writes it to the database.
 */
namespace Belvarel.DataAccess
{
    public class BaseRepository
    {
        protected static Photographer photographer;

		protected DatabaseConnection connection;
		protected PhotographerDbRepository photographerDbRepository;

        protected string Token
        {
            get
            {
                // Only this getter loads from the database. Code that reads the field directly
                // sees null until the field is set or loaded here.
                if (photographer == null)
                {
					InitPhotographer();
                }
                return photographer.Token;
            }
        }

        protected Photographer Photographer
        {
            set
            {
                photographer = value;
                lock (connection.DatabaseLock)
                {
                    photographerDbRepository.Persist(value);
                }
            }
        }

		public BaseRepository(DatabaseConnection connection)
		{
			this.connection = connection;
			photographerDbRepository = new PhotographerDbRepository(connection);
		}


        void InitPhotographer()
        {
            // Blocks on the task, which the database repository returns already completed. With no
            // token argument, the first stored row is taken.
            photographer = photographerDbRepository.GetPhotographer().Result;
        }
    }
}
