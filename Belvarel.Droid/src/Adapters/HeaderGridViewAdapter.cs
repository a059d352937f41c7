/*
 * Adds nothing to MvxRecyclerAdapter and only gives it its own type.
 */
using MvvmCross.Droid.Support.V7.RecyclerView;

namespace Belvarel.Droid.Adapters
{
    public class HeaderGridViewAdapter : MvxRecyclerAdapter
    {
    }
}
