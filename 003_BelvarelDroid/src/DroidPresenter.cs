using System.Collections.Generic;
using System.Reflection;
using MvvmCross.Platforms.Android.Presenters;

namespace Belvarel.Droid
{
    public class DroidPresenter : MvxAndroidViewPresenter
    {
        public DroidPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }
    }
}
