/*
 * Bindable base for stored rows; PrimaryKey drives repository lookups and deletes.
 */
namespace Galnolio.DataAccess
{
    using global::MvvmCross.ViewModels;

    public abstract class BaseEntity : MvxNotifyPropertyChanged
    {
        public abstract object PrimaryKey { get; }
    }
}
