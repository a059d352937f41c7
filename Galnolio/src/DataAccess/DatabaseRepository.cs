/*
 * Generic SQLite repository over a shared IDatabaseConnection. Each lookup or write waits on the
 * connection's semaphore, runs one SQLite.Net call and releases it, so repositories sharing a
 * connection take turns on it. Persist, Update and Delete start with Exists, a lookup by
 * PrimaryKey, and from its answer choose to insert, update, throw or do nothing. List overloads
 * loop over the single-item method, except Insert, which hands the whole list to one InsertAll
 * call under a single lock.
 */
namespace Galnolio.DataAccess
{
    using System;
    using System.Collections.Generic;
    using SQLite.Net;

    public class DatabaseRepository<T> : IPersistance<T>
        where T : BaseEntity, new()
    {
        /// <summary>
        /// Shared with other repositories; its DatabaseLock must be held around each call on its
        /// Connection.
        /// </summary>
        private IDatabaseConnection databaseConnection;

        public DatabaseRepository(IDatabaseConnection databaseConnection)
        {
            this.databaseConnection = databaseConnection;
        }

        protected IDatabaseConnection DatabaseConnection
        {
            get
            {
                return this.databaseConnection;
            }
        }

        /// <summary>
        /// Accepts any entity, not just T, and writes it by its runtime type; an existing row with
        /// the same key is replaced.
        /// </summary>
        public void InsertOrReplace(BaseEntity entity)
        {
            // The finally block releases the semaphore even when the call throws, so a failed
            // write doesn't leave later callers waiting.
            this.databaseConnection.DatabaseLock.Wait();
            try
            {
                this.DatabaseConnection.Connection.InsertOrReplace(entity);
            }
            finally
            {
                this.databaseConnection.DatabaseLock.Release();
            }
        }

        public void Insert(BaseEntity entity)
        {
            this.databaseConnection.DatabaseLock.Wait();
            try
            {
                this.DatabaseConnection.Connection.Insert(entity);
            }
            finally
            {
                this.databaseConnection.DatabaseLock.Release();
            }
        }

        public void Insert(List<BaseEntity> items)
        {
            this.databaseConnection.DatabaseLock.Wait();
            try
            {
                this.DatabaseConnection.Connection.InsertAll(items);
            }
            finally
            {
                this.databaseConnection.DatabaseLock.Release();
            }
        }

        /// <summary>
        /// Unlike Persist(T), this BaseEntity overload skips the existence check and relies on
        /// InsertOrReplace.
        /// </summary>
        public void Persist(BaseEntity entity)
        {
            this.InsertOrReplace(entity);
        }

        public void Persist(List<BaseEntity> items)
        {
            foreach (var item in items)
            {
                this.Persist(item);
            }
        }

        /// <summary>
        /// For a T argument this overload is chosen over Persist(BaseEntity) because it is more
        /// specific. Update repeats the existence check, so a row deleted between the two checks
        /// makes it throw EntityNotExistsException.
        /// </summary>
        public virtual void Persist(T entity)
        {
            if (this.Exists(entity))
            {
                this.Update(entity);
            }
            else
            {
                this.Insert(entity);
            }
        }

        /// <summary>
        /// Each item is locked separately: an existing item takes the lock three times (two checks
        /// and the update), a new item twice.
        /// </summary>
        public virtual void Persist(List<T> items)
        {
            foreach (var item in items)
            {
                this.Persist(item);
            }
        }

        public virtual void Insert(T entity)
        {
            this.databaseConnection.DatabaseLock.Wait();
            try
            {
                this.DatabaseConnection.Connection.Insert(entity);
            }
            finally
            {
                this.databaseConnection.DatabaseLock.Release();
            }
        }

        /// <summary>
        /// Same outcome as Persist(T), but it writes directly after its own check instead of going
        /// through Update, so it cannot throw EntityNotExistsException.
        /// </summary>
        public virtual void InsertWithoutDuplicates(T entity)
        {
            if (this.Exists(entity))
            {
                this.databaseConnection.DatabaseLock.Wait();
                try
                {
                    this.databaseConnection.Connection.Update(entity);
                }
                finally
                {
                    this.databaseConnection.DatabaseLock.Release();
                }
            }
            else
            {
                this.databaseConnection.DatabaseLock.Wait();
                try
                {
                    this.DatabaseConnection.Connection.Insert(entity);
                }
                finally
                {
                    this.databaseConnection.DatabaseLock.Release();
                }
            }
        }

        /// <summary>
        /// One InsertAll call under one lock, rather than one lock per item as in
        /// Persist(List&lt;T&gt;).
        /// </summary>
        public virtual void Insert(List<T> items)
        {
            this.databaseConnection.DatabaseLock.Wait();
            try
            {
                this.DatabaseConnection.Connection.InsertAll(items);
            }
            finally
            {
                this.databaseConnection.DatabaseLock.Release();
            }
        }

        /// <summary>
        /// Throws EntityNotExistsException when no row has the entity's key, instead of running an
        /// update that changes nothing.
        /// </summary>
        public virtual void Update(T entity)
        {
            if (this.Exists(entity))
            {
                this.databaseConnection.DatabaseLock.Wait();
                try
                {
                    this.databaseConnection.Connection.Update(entity);
                }
                finally
                {
                    this.databaseConnection.DatabaseLock.Release();
                }
            }
            else
            {
                throw new EntityNotExistsException(entity);
            }
        }

        /// <summary>
        /// The exception stops the loop at the first missing item; items before it stay updated.
        /// </summary>
        public virtual void Update(List<T> items)
        {
            foreach (var item in items)
            {
                this.Update(item);
            }
        }

        /// <summary>
        /// A missing entity is skipped silently; the row is removed by PrimaryKey alone.
        /// </summary>
        public virtual void Delete(T entity)
        {
            if (this.Exists(entity))
            {
                this.databaseConnection.DatabaseLock.Wait();
                this.DatabaseConnection.Connection.Delete<T>(entity.PrimaryKey);
                this.databaseConnection.DatabaseLock.Release();
            }
        }

        public virtual void Delete(List<T> items)
        {
            foreach (var item in items)
            {
                this.Delete(item);
            }
        }

        /// <summary>
        /// Fetches the row by PrimaryKey under the lock; any exception, including SQLite.Net's Get
        /// finding no row, releases the lock and gives false.
        /// </summary>
        public bool Exists(T entity)
        {
            try
            {
                this.databaseConnection.DatabaseLock.Wait();
                var item = this.DatabaseConnection.Connection.Get<T>(entity.PrimaryKey);
                this.databaseConnection.DatabaseLock.Release();
                return item != null;
            }
            catch (Exception)
            {
                this.databaseConnection.DatabaseLock.Release();
                return false;
            }
        }

        /// <summary>
        /// Removes every row of T's table and returns true; an exception releases the lock and
        /// returns false.
        /// </summary>
        public bool Cleanup()
        {
            bool success = false;
            try
            {
                // The table name is the class name: for T = Photo the statement is DELETE FROM
                // Photo.
                var tableName = typeof(T).Name;

                this.databaseConnection.DatabaseLock.Wait();
                this.DatabaseConnection.Connection.Execute(string.Format("DELETE FROM {0}", tableName));
                this.databaseConnection.DatabaseLock.Release();
                success = true;
            }
            catch (Exception)
            {
                this.databaseConnection.DatabaseLock.Release();
            }

            return success;
        }
    }
}
