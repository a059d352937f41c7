/*
 * Presentation hint to show the view model of ViewModelType with Parameter;
 * NavigateToModalViewModel sets IsModal to true.
 */
namespace Galnolio.MvvmCross.Core
{
    using System;
    using global::MvvmCross.ViewModels;

    public class ShowViewModelHint : MvxPresentationHint
    {
        public Type ViewModelType { get; set; }

        public object Parameter { get; set; }

        public bool IsModal { get; set; }
    }
}
