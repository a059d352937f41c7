/*
 * Another messenger message with no payload; it carries only the sender passed to the base
 * constructor.
 */
using MvvmCross.Plugin.Messenger;

namespace Belvarel.Messages
{
    public class ChangeTabToOrderMessage : MvxMessage
    {
        public ChangeTabToOrderMessage(object sender)
          : base(sender)
        {
        }
    }
}
