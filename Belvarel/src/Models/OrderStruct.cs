/*
 * Wraps one stored order item for a list row: it formats the count and total cost, tracks row
 * selection behind a checkbox, and lets the row change the count. AddCommand and RemoveCommand
 * change Order.Count, save the item through a new order repository, and call back the owner so it
 * can refresh totals or drop the row. They then raise change notices for the three text
 * properties. The checkbox state comes from ShowCheckBox, whose getter compares the animation
 * callback's current result with the result captured when the callback was assigned.
 */
using System;
using Belvarel.DataAccess.Entities;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross.Localization;
using Belvarel.DataAccess.Repositories.Order;

namespace Belvarel.Models
{
    public class OrderStruct : MvxNotifyPropertyChanged
    {
        public bool firstValue = false;
        public OrderItem Order { get; set; }
        public string CountLabel { get { return Order.Count.ToString(); } }
        public string Count { get { return string.Format("x{0}", Order.Count); } }
        public string TotalCost
        {
            get
            {
                var language = Mvx.Resolve<ITranslatePlugin>();
                // Sum is shown with two decimals and the translated currency text, so 12.5 becomes
                // "12.50 " followed by that text.
                return string.Format("{0:0.00} {1}", Order.Sum, language.GetText("Currency"));
            }
        }
        public bool isSelected { get; set; }
        public bool IsSelected
        {
            get
            {
                // A row counts as selected only while its checkbox is shown, even if isSelected
                // stays true underneath.
                return isSelected && IsCheckboxShown;
            }
            set
            {
                isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        public bool isCheckboxShown { get; set; }

        public bool IsCheckboxShown
        {
            get
            {
                return isCheckboxShown;
            }
            set
            {
                isCheckboxShown = value;
                RaisePropertyChanged(() => IsCheckboxShown);
                // IsSelected depends on this value, so its binding is refreshed as well.
                RaisePropertyChanged(() => IsSelected);
            }
        }
        private int showCheckBox;
        public int ShowCheckBox
        {
            get
            {
                if (NeedStartAnimation != null)
                {
                    // Values 2 and 3 mean show and hide. The getter updates IsCheckboxShown, then
                    // returns 2 or 3 only if NeedStartAnimation still gives the value captured in
                    // firstValue; otherwise it returns the settled state, 1 or 0. Any other value
                    // passes through unchanged.
                    if (showCheckBox == 2)
                    {
                        IsCheckboxShown = true;
                        return firstValue == NeedStartAnimation() ? showCheckBox : 1;
                    }
                    else if (showCheckBox == 3)
                    {
                        IsCheckboxShown = false;
                        return firstValue == NeedStartAnimation() ? showCheckBox : 0;
                    }
                    else
                        return showCheckBox;
                }
                else
                    return showCheckBox;
            }
            set
            {
                showCheckBox = value;
                RaisePropertyChanged(() => ShowCheckBox);
            }
        }

        public Func<bool> needStartAnimation;
        public Func<bool> NeedStartAnimation
        {
            get
            {
                return needStartAnimation;
            }
            set
            {
                needStartAnimation = value;
                // The callback's result at assignment time becomes the baseline that the
                // ShowCheckBox getter compares against; a null callback gives false.
                firstValue = value == null ? false : value();
            }
        }
        public Action<OrderStruct> OnRefreshCostAction { get; set; }
        public Action<OrderStruct> OnRemoveAction { get; set; }
        public MvxCommand OnGoToCarouselAction { get; set; }
        public MvxCommand Select { get; set; }
        
        MvxCommand addCommand;
        public MvxCommand AddCommand
        {
            get
            {
                if (addCommand is null)
                {
                    addCommand = new MvxCommand(() => OnAdd());
                }

                return addCommand;
            }
        }
        MvxCommand removeCommand;
        public MvxCommand RemoveCommand
        {
            get
            {
                if (removeCommand is null)
                {
                    removeCommand = new MvxCommand(() => OnRemove());
                }

                return removeCommand;
            }
        }

        public void ChangeSelect()
        {
            // While the checkbox is hidden, IsSelected reads false, so this call sets isSelected
            // to true.
            IsSelected = !IsSelected;
        }

        public void OnAdd()
        {
            // The count stops at 999; a call at 999 does nothing, including the save.
            if (Order.Count < 999)
            {
                var orderDbRepository = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
                Order.Count++;
                orderDbRepository.AddOrderItem(Order);
                OnRefreshCostAction?.Invoke(this);
                RaisePropertyChanged(() => CountLabel);
                RaisePropertyChanged(() => Count);
                RaisePropertyChanged(() => TotalCost);
            }
        }
        public void OnRemove()
        {
            if (Order.Count > 0)
            {
                var orderDbRepository = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
                Order.Count--;
                // The item is saved even when its count drops to zero. Only then is the owner
                // asked to remove the row, and that happens before totals are refreshed.
                orderDbRepository.AddOrderItem(Order);
                if (Order.Count == 0)
                    OnRemoveAction?.Invoke(this);
                OnRefreshCostAction?.Invoke(this);
                RaisePropertyChanged(() => CountLabel);
                RaisePropertyChanged(() => Count);
                RaisePropertyChanged(() => TotalCost);
            }
        }
        
    }
}
