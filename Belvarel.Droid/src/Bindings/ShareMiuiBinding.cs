/*
 * Behaves as SharePhotoBinding, passing target and property straight to its constructor.
 */
using System.Reflection;

namespace Belvarel.Droid.Bindings
{
    public class ShareMiuiBinding : SharePhotoBinding
    {
        public ShareMiuiBinding(object target, PropertyInfo targetPropertyInfo) : base(target, targetPropertyInfo)
        {
        }
    }
}
