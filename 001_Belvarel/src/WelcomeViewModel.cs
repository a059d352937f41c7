namespace Belvarel
{
    public class WelcomeViewModel : BelvarelBaseViewModel
    {
    }
}
