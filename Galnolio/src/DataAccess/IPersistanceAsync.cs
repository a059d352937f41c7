/*
 * Task-returning counterpart of IPersistance with the same members, so implementations can await
 * the storage work. It adds PersistWithChildren, InsertWithChildren and UpdateWithChildren, each
 * in single-item and list forms.
 */
namespace Galnolio.DataAccess
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IPersistanceAsync<T>
        where T : BaseEntity
    {
        Task Persist(T item);

        Task Persist(List<T> items);

        Task Insert(T item);

        Task Insert(List<T> items);

        Task Update(T item);

        Task Update(List<T> items);

        Task Delete(T item);

        Task Delete(List<T> items);

        Task<bool> Exists(T item);

        Task<bool> Cleanup();

        Task PersistWithChildren(T item);

        Task PersistWithChildren(List<T> items);

        Task InsertWithChildren(T item);

        Task InsertWithChildren(List<T> items);

        Task UpdateWithChildren(T item);

        Task UpdateWithChildren(List<T> items);
    }
}
