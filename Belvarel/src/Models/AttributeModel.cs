/*
 * Groups the detail items of one attribute under its Id and Name for binding. Both commands are
 * built on first read and cached. OnSelectAttribute flips a detail's IsSelected, which makes that
 * detail publish its own change message. OnClickAttributeInfo runs the action given to the second
 * constructor. The first constructor leaves Details empty and stores no action, so the info
 * command does nothing on such an instance.
 */
using System;
using System.Collections.ObjectModel;
using Belvarel.DataAccess;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Belvarel.Models
{
    public class AttributeModel : MvxNotifyPropertyChanged
    {
        #region Props

        /// <summary>
        /// Get-only; assigned only in the constructors.
        /// </summary>
        public int Id { get; }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        private ObservableCollection<AttributeDetailsModel> details;
        public ObservableCollection<AttributeDetailsModel> Details
        {
            get => details;
            set
            {
                details = value;
                RaisePropertyChanged(() => Details);
            }
        }

        private MvxCommand<AttributeDetailsModel> onSelectAttribute;
        /// <summary>
        /// Stays null when the first constructor is used; the null-conditional call in
        /// OnAttributeInfoClicked then does nothing.
        /// </summary>
        private readonly Action onClickInfo;

        public MvxCommand<AttributeDetailsModel> OnSelectAttribute => onSelectAttribute ?? (onSelectAttribute = new MvxCommand<AttributeDetailsModel>((attribute) =>
        {
            OnAttributeSelected(attribute);
        }));

        private MvxCommand<AttributeModel> onClickAttributeInfo;
        public MvxCommand<AttributeModel> OnClickAttributeInfo => onClickAttributeInfo ?? (onClickAttributeInfo = new MvxCommand<AttributeModel>((attribute) =>
        {
            OnAttributeInfoClicked(attribute);
        }));

        #endregion

        public AttributeModel(DataAccess.Attribute attribute)
        {
            Details = new ObservableCollection<AttributeDetailsModel>();
            Id = attribute.Id;
            Name = attribute.Name;
        }

        /// <summary>
        /// A null attributeDetails leaves Details empty. Otherwise the single detail receives the
        /// view state, so it starts selected when it is among the state's default attributes.
        /// </summary>
        public AttributeModel(DataAccess.Attribute attribute, AttributeDetails attributeDetails, ViewState state, Action onClickInfo)
        {
            Details = new ObservableCollection<AttributeDetailsModel>();
            Id = attribute.Id;
            Name = attribute.Name;

            if (attributeDetails != null)
            {
                Details.Add(new AttributeDetailsModel(attributeDetails, state));
            }

            this.onClickInfo = onClickInfo;
        }

        private void OnAttributeSelected(AttributeDetailsModel attribute)
        {
            // Toggles rather than sets, so tapping the same detail twice selects it and then
            // deselects it. Each flip publishes a message from the detail.
            attribute.IsSelected = !attribute.IsSelected;
        }

        private void OnAttributeInfoClicked(AttributeModel attribute)
        {
            // Runs the same stored action whichever attribute the command was given.
            onClickInfo?.Invoke();
        }
    }
}
