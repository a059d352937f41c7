/*
 * Presentation hint asking to go back to the view model of ViewModelType, with Parameter.
 */
namespace Galnolio.MvvmCross.Core
{
    using System;
    using global::MvvmCross.ViewModels;

    public class BackToViewModelHint : MvxPresentationHint
    {
        public Type ViewModelType { get; set; }

        public object Parameter { get; set; }
    }
}
