/*
 * Synchronous storage contract that DatabaseRepository implements: single and list forms of
 * persist, insert, update and delete, plus an existence check and Cleanup.
 */
namespace Galnolio.DataAccess
{
    using System.Collections.Generic;

    public interface IPersistance<T>
        where T : BaseEntity
    {
        void Persist(T item);

        void Persist(List<T> items);

        void Insert(T item);

        void Insert(List<T> items);

        void Update(T item);

        void Update(List<T> items);

        void Delete(T item);

        void Delete(List<T> items);

        bool Exists(T item);

        bool Cleanup();
    }
}
