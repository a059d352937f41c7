/*
 * Global hook: assign OrderCountChange, then OnOrderCountChange calls it. The default does
 * nothing, and a null value is skipped.
 */
namespace Belvarel.DataAccess.Triggers
{
    using System;
    public static class OrderCountsTrigger
    {
        public static Action OrderCountChange = () =>
        {
            return;
        };


        public static void OnOrderCountChange()
        {
            OrderCountChange?.Invoke();
        }
    }
}
