/*
 * A messenger message with no payload of its own, so subscribers learn only that it was published
 * and by which sender.
 */
using MvvmCross.Plugin.Messenger;

namespace Belvarel.Messages
{
    public class AttributeDetailsSelectedChangedMessage : MvxMessage
    {
        public AttributeDetailsSelectedChangedMessage(object sender)
          : base(sender)
        {
        }
    }
}
