namespace Belvarel
{
    public class TransferMethodViewModel : BelvarelBaseViewModel
    {
    }
}
