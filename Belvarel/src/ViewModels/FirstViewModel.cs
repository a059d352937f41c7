/*
 * Holds one greeting text; its setter uses SetProperty, which raises a change notice only when the
 * value differs.
 */
using MvvmCross.ViewModels;

namespace Belvarel.ViewModels
{
    public class FirstViewModel 
        : MvxViewModel
    {
        private string _hello = "Hello MvvmCross";
        public string Hello
        { 
            get { return _hello; }
            set { SetProperty( ref _hello, value, "Hello" ); }
        }
    }
}
