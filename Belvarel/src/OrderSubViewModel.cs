/*
 * Backs the order basket screen. LoadOrderList reads saved order items from the repository,
 * deletes any whose product is no longer offered or whose photo file is gone, and wraps the rest
 * in OrderStruct rows whose commands and callbacks call back into this view model. The view
 * supplies ShowDelateBar and ShowNormalBar. RemoveAction opens the delete bar, and rows then
 * toggle selection only while delateViewIsShowingNow is set. RemoveAll and RemoveSelected ask for
 * confirmation through State.ShowConfirmationCommand before RemoveItems deletes, reloads and
 * returns to the normal bar, while SumOfOrder totals the rows and SendOrder moves on to choosing a
 * transfer method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories.Order;
using Galnolio.MvvmCross.Logger;
using MvvmCross.Commands;
using MvvmCross;
using Belvarel.Models;


namespace Belvarel
{
	public class OrderSubViewModel : BelvarelBaseViewModel
	{
		
		OrderRepository repo;
        IPictureService pictureService;
        /// <summary>
        /// Set by the view; RemoveAction does nothing while it is null.
        /// </summary>
        public Action ShowDelateBar; 
        public Action ShowNormalBar;
        /// <summary>
        /// Read by every row's Select command and NeedStartAnimation callback; ShowCheckBoxs keeps
        /// it in step with the row check boxes.
        /// </summary>
        public bool delateViewIsShowingNow = false;

        public void ShowCheckBoxs(bool val)
        {
            // Each call also clears every row's selection, so opening or closing delete mode
            // starts with nothing selected.
            foreach (OrderStruct order in orderList)
            {
                // The lambda reads the field when it is invoked, so rows see the value assigned at
                // the end of this method, not the value at the time the lambda was made.
                order.NeedStartAnimation = () => { return delateViewIsShowingNow; };
                order.IsSelected = false;
                order.ShowCheckBox = val ? 2 : 3;
            }
            delateViewIsShowingNow = val;
        }

		List<OrderStruct> orderList = new List<OrderStruct>();
		public List<OrderStruct> OrderList
		{
			get { return orderList; }
			set
			{
				orderList = value;
				RaisePropertyChanged(() => OrderList);
				// OrderIsEmpty is computed from the list, so it is raised here too.
				RaisePropertyChanged(() => OrderIsEmpty);
			}
		}

		public bool OrderIsEmpty
		{
			get { return OrderList.Count == 0; } 
		}


		public string SumOfOrder
		{
			get
			{
                float sum = 0;
                if (OrderList != null)
                    sum = OrderList.Sum(x => x.Order.Sum);
                // Two decimals, then the translated currency text; a total of 12.5 shows as 12.50
                // followed by that text.
                return string.Format("{0:0.00} {1}", sum, Translator.GetText("Currency"));
			}
		}

		public bool AnySelected
		{
			get
			{
				// RemoveAction raises this after the delete bar opens, so the view can update its
				// delete controls.
				foreach (var item in orderList)
				{
					if (item.isSelected)
						return true;
				}
				return false;
			}
		}

		bool showLoading;
		public bool ShowLoading
		{
			get { return showLoading; }
			set
			{
				showLoading = value;
				RaisePropertyChanged(() => ShowLoading);
			}
		}

		/// <summary>
		/// Expression-bodied, so every read of these command properties creates a new command
		/// instance.
		/// </summary>
		public MvxCommand RemoveAction => new MvxCommand(async () =>
		{
		    if (ShowDelateBar != null)
            {
                if (!OrderIsEmpty)
                {
                    ShowDelateBar();
                    RaisePropertyChanged(() => AnySelected);
                }
            }
		});

		public MvxCommand RemoveAll => new MvxCommand(async () =>
		{
			if (!OrderIsEmpty)
				RemoveAllItems();
		});
		
		public MvxCommand RemoveSelected => new MvxCommand(async () =>
		{
			if (!OrderIsEmpty)
				RemoveSelectedItems();
		});

		public MvxCommand SendOrder => new MvxCommand(() =>
		{
			if (!OrderIsEmpty)
			{
                ShowViewModel<TransferMethodViewModel>();
			}
		});

		public OrderSubViewModel()
		{
			// Built once per view model from the shared context's connection and service URL.
			repo = new OrderRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl);
			pictureService = Mvx.Resolve<IPictureService>();
		}

        public void RefreshView()
        {
            RaiseAllPropertiesChanged();
        }

		public override void OnShow()
		{
			RunInAsync(LoadOrderList);
		}

		public async void LoadOrderList()
		{
			// Acts as a re-entrance guard: a call made while a load is running returns at once
			// instead of queuing, and this includes the reloads triggered by removal.
			if (ShowLoading)
				return;

			ShowLoading = true;
			try
			{
				var orders = new List<OrderStruct>();
				var orderItems = await repo.GetOrdersList();
                var products = await PhotographerManager.GetProducts();

				foreach (var order in orderItems)
				{
                    // Stale items are deleted from storage, not just hidden, so they are also gone
                    // on the next load.
                    if(products.Find(x => x.Id == order.ProductId) == null)
                    {
                        Logger.Instance.Warning($"Product {order.ProductId} is no exist");
                        await repo.RemoveOrderItem(order);
                        continue;
                    }
					if (!pictureService.ImageExist(order.ImagePath))
					{
						Logger.Instance.Warning($"The photo at path {order.ImagePath}, no exist");
						await repo.RemoveOrderItem(order);
						continue;
					}
					OrderStruct orderStruct = new OrderStruct();
					orderStruct.Order = order;

					// Taps only toggle selection in delete mode; otherwise the tap does nothing
					// here.
					orderStruct.Select = new MvxCommand(() =>
					{
						if (delateViewIsShowingNow)
						{
							orderStruct.ChangeSelect();
							RaiseAllPropertiesChanged();
						}
					});

					orderStruct.OnGoToCarouselAction = new MvxCommand(() =>
					{
						// Copies the item's product and image into State before navigation, so the
						// carousel opens on this item.
						UpdateOrder(order);
						ShowViewModel<MoreFormatsCarouselViewModel>();
					});

					orderStruct.OnRemoveAction = async (obj) =>
					{
						await RemoveItem(obj.Order);
						// Reloads instead of removing the row locally, so the list and the sum
						// match storage.
						LoadOrderList();
						RaiseAllPropertiesChanged();
					};

					orderStruct.OnRefreshCostAction = (obj) =>
					{
						RaisePropertyChanged(() => SumOfOrder);
					};

					orders.Add(orderStruct);
				}
				// Assigned only after the loop, so the view sees either the old list or the
				// complete new one; after an exception the old list stays.
				OrderList = orders;
			}
			catch (Exception e)
			{
				ExceptionHandler(e);
				Logger.Instance.Error($"Error during loading order:\n{e}");
			}
			// Raised after the catch as well, so the view refreshes even when loading failed.
			RaisePropertyChanged(() => OrderList);
			RaisePropertyChanged(() => SumOfOrder);
			RaisePropertyChanged(() => OrderIsEmpty);

			ShowLoading = false;
		}

		void UpdateOrder(OrderItem order)
		{
			State.SelectedProductId = order.Product.Id.ToString();
			State.SelectedImageId = order.LocalImageId;
			// The facade gets no product or callbacks; it only carries the image identity to the
			// carousel.
			State.SelectedImage = new LocalImageFacade(new LocalImage
			{
				Id = order.LocalImageId.ToString(),
				FileName = order.FileName,
				ImagePath = order.ImagePath
			}, null, null, null);
		}

		void Select(OrderItem order)
		{
			// Toggles every row with the given order Id, then raises all properties so AnySelected
			// and the row states refresh.
			foreach (var orderStruct in orderList.Where(x => x.Order.Id == order.Id))
			{
				orderStruct.IsSelected = !orderStruct.IsSelected;

			}
			RaiseAllPropertiesChanged();
		}

		async Task RemoveItem(OrderItem orderToRemove)
		{
				await repo.RemoveOrderItem(orderToRemove);
		}

		void RemoveSelectedItems()
		{
			// Where is deferred and only materialised inside the callback, so the rows deleted are
			// those selected when the user confirms.
			var selectedItems = orderList.Where(x => x.IsSelected);
			// The message, the No and Yes labels and the removal action are passed together to the
			// shared confirmation command.
			var tuple = new Tuple<string, string, string, Action>(Translator.GetText("DeleteSelectedCommunicat"),
				Translator.GetText("No"), Translator.GetText("Yes"),
				() => RemoveItems(selectedItems.ToList()));

            State.ShowConfirmationCommand.Execute(tuple);
		}

		void RemoveAllItems()
		{
			var tuple = new Tuple<string, string, string, Action>(Translator.GetText("DeleteAllCommunicat"), Translator.GetText("No"), Translator.GetText("Yes"),
				() => RemoveItems(orderList.ToList()));
			State.ShowConfirmationCommand.Execute(tuple);
		}

		public async void RemoveItems(List<OrderStruct> list)
		{
            // Deletes one item at a time, awaiting each deletion before starting the next.
            foreach (var order in list)
            {
                await RemoveItem(order.Order);
            }
            LoadOrderList();
            RaiseAllPropertiesChanged();

            // Leaves delete mode: the view swaps back to the normal bar, and ShowCheckBoxs(false)
            // clears selections and the mode flag.
            ShowNormalBar?.Invoke();
            ShowCheckBoxs(false);
		}
	}
}
