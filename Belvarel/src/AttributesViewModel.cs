/*
 * Shows the attribute choices for the product held in State.DefaultProduct and keeps its displayed
 * price in step with them. OnShow subscribes to detail-selection messages, takes a JSON copy of
 * the product's price list and starts FetchData. FetchData loads attributes and details from
 * ProductRepository, groups the product's active details under their attributes and preselects one
 * per attribute. Each selection message triggers a price recalculation and updates
 * State.DefaultAttributes, and each read of ProductPrice rebuilds the price list copy and
 * reapplies the selected corrections. Accepting checks that every attribute has a choice, then
 * goes back or on to MainViewModel, and reading OnBackCommand drops the message subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.Messages;
using Belvarel.Models;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using Plugin.Connectivity;

namespace Belvarel
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This has to be refactored")]
    public class AttributesViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// Static, so it is shared by every instance: the latest OnShow replaces the subscription
        /// of any earlier instance, and OnBack removes whichever one is current.
        /// </summary>
        private static MvxSubscriptionToken attributeDetailsSelectedChangedMessageToken;
        private string title;
        private string productName;
        private string description;
        private DataAccess.Image image;
        private Product productItem;
        /// <summary>
        /// Working copy of the default product's price list; CalculatePrice rebuilds it from State
        /// before adding corrections, so they never pile up across recalculations or leak into
        /// State.
        /// </summary>
        private PriceListElement[] productPrices;
        private ObservableCollection<AttributeModel> items;
        private MvxCommand acceptCommand;

        /// <summary>
        /// Computed on every read, with side effects: each read replaces ProductPrices and raises
        /// its change. It needs ProductItem, which OnShow sets, to be non-null.
        /// </summary>
        public string ProductPrice => CalculatePrice();

        /// <summary>
        /// Gets or sets title
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
                // IsTitleVisible depends on Title, so bindings to it are told as well.
                RaisePropertyChanged(() => IsTitleVisible);
            }
        }

        /// <summary>
        /// Gets or sets product name
        /// </summary>
        public string ProductName
        {
            get
            {
                return productName;
            }

            set
            {
                productName = value;
                RaisePropertyChanged(() => ProductName);
            }
        }

        /// <summary>
        /// Gets or sets product description
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public Image Image
        {
            get
            {
                return image;
            }

            set
            {
                image = value;
                RaisePropertyChanged(() => Image);
            }
        }

        /// <summary>
        /// Gets or sets the current product item
        /// </summary>
        public Product ProductItem
        {
            get
            {
                return productItem;
            }

            set
            {
                productItem = value;
                RaisePropertyChanged(() => ProductItem);
            }
        }

        /// <summary>
        /// Gets or sets the product prices
        /// </summary>
        public PriceListElement[] ProductPrices
        {
            get
            {
                return productPrices;
            }

            set
            {
                productPrices = value;
                RaisePropertyChanged(() => ProductPrices);
            }
        }

        public ObservableCollection<AttributeModel> Items
        {
            get
            {
                return items;
            }

            set
            {
                items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        /// <summary>
        /// True only for a title with at least one non-whitespace character; the IsNullOrWhiteSpace
        /// call alone already covers null.
        /// </summary>
        public bool IsTitleVisible => Title != null && !string.IsNullOrWhiteSpace(Title);

        /// <summary>
        /// Gets command which is invoked when accept is tapped.
        /// </summary>
        /// <example>
        /// This bit of xaml demonstrates how a button may bind to this command.
        /// <code>
        /// <Button
        ///        Text="AcceptButtonText"
        ///        Command="{Binding AcceptCommand}"/>
        /// </code>
        ///</example>
        public MvxCommand AcceptCommand
        {
            get
            {
                // Created on first read and reused afterwards.
                if (acceptCommand == null)
                {
                    acceptCommand = new MvxCommand(OnAccept);
                }

                return acceptCommand;
            }
        }

        public override MvxCommand OnBackCommand
        {
            get
            {
                // Reading this getter unsubscribes the selection messages, so any read, including
                // the Execute call in OnAccept, ends price updates for this screen.
                this.OnBack();

                return base.OnBackCommand;
            }

            set
            {
                base.OnBackCommand = value;
            }
        }

        public AttributesViewModel(IMvxNavigationService navigationService)
            : base(navigationService)
        {
        }

        public override void OnShow()
        {
            base.OnShow();
            // Registered on each show; RegisterMessager first drops an earlier token, so repeated
            // shows keep a single subscription.
            this.RegisterMessager();

            ProductItem = State.DefaultProduct;
            if (productItem.IsPriceListVisible)
            {
                // A JSON copy, so edits made in CalculatePrice do not touch the prices stored on
                // State.DefaultProduct.
                ProductPrices = GetCopy(State.DefaultProduct.ProductPrices);
            }

            // Runs asynchronously, so OnShow returns before the attributes are loaded.
            FetchData(productItem);
        }

        /// <summary>
        /// Deep copy by serializing to JSON and back with Newtonsoft.Json: the result shares no
        /// objects with the input, and only the members the serializer handles are carried over.
        /// </summary>
        private static T GetCopy<T>(T input)
        {
            var output = JsonConvert.SerializeObject(input);

            return JsonConvert.DeserializeObject<T>(output);
        }

        private void RegisterMessager()
        {
            // Unsubscribes only when a token exists and the messenger still holds subscriptions of
            // this message type.
            if (attributeDetailsSelectedChangedMessageToken != null && Messenger.HasSubscriptionsFor<AttributeDetailsSelectedChangedMessage>())
            {
                Messenger.Unsubscribe<AttributeDetailsSelectedChangedMessage>(attributeDetailsSelectedChangedMessageToken);
            }

            attributeDetailsSelectedChangedMessageToken = Messenger.Subscribe<AttributeDetailsSelectedChangedMessage>(OnAttributeSelected);
        }

        private string CalculatePrice()
        {
            // Starts from the product's base price each time, so the result depends only on the
            // current selections.
            var price = productItem.Price;
            if (productItem.IsPriceListVisible)
            {
                ProductPrices = GetCopy(State.DefaultProduct.ProductPrices);
            }

            if (items != null)
            {
                foreach (var product in items)
                {
                    if (product.Details != null)
                    {
                        foreach (var item in product.Details)
                        {
                            if (item.IsSelected)
                            {
                                // A fixed correction above zero wins; the percent is read only
                                // when the fixed one is zero or below.
                                if (item.AttributeDetails.PriceCorrectionCurrent > 0)
                                {
                                    // Example: a base of 10.00 with a selected detail whose fixed
                                    // correction is 2.5 gives 12.50.
                                    price += (float)item.AttributeDetails.PriceCorrectionCurrent;
                                    if (productItem.IsPriceListVisible)
                                    {
                                        foreach (var priceListPrice in ProductPrices)
                                        {
                                            // Each price list entry gets the same fixed amount,
                                            // rounded to two places, on top of its own price.
                                            priceListPrice.Price = priceListPrice.Price + Math.Round((float)item.AttributeDetails.PriceCorrectionCurrent, 2);
                                        }
                                    }
                                }
                                else if (item.AttributeDetails.PriceCorrectionPercent > 0)
                                {
                                    // The percent acts as a multiplier on the running total, not
                                    // as an increase: 120 turns 12.50 into 15.00 and 80 turns it
                                    // into 10.00. Corrections apply in the order of Items and
                                    // their details, so a percent that comes after a fixed amount
                                    // also scales that amount.
                                    price = (float)item.AttributeDetails.PriceCorrectionPercent / 100 * price;
                                    if (productItem.IsPriceListVisible)
                                    {
                                        foreach (var priceListPrice in ProductPrices)
                                        {
                                            // Each list entry takes the same percent of its own
                                            // per-quantity amount.
                                            priceListPrice.Price = Math.Round((double)((float)item.AttributeDetails.PriceCorrectionPercent / 100 * priceListPrice.Price), 2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // ProductPrices was replaced and changed in place, so bindings are refreshed.
            RaisePropertyChanged(() => ProductPrices);
            // The unrounded total is shown with two decimals in the current culture, followed by
            // the translated currency text, for example 15.00 and then the Currency translation.
            return $"{price:0.00} {Translator.GetText("Currency")}";
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Method has to catch all exceptions")]
        private async void FetchData(Product product)
        {
            // Title stays unchanged when no category is set.
            if (State != null && State.DefaultCategory != null)
            {
                Title = State.DefaultCategory.Name;
            }

            ProductName = product.Name;
            Description = product.Description;
            Image = product.ImageEntity;

            // Without attribute ids, or when no attributes come back, Items keeps its previous
            // value.
            if (product != null && product.AttributeIds != null)
            {
                var productRepository = new ProductRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl, BelvarelContext.Instance.WSUrlNew);
                var attributes = await productRepository.GetAttributes();
                var attrDetails = await productRepository.GetAttributeDetails();
                // Details marked inactive are skipped by id in the loop below.
                var inactiveAttrDetails = attrDetails?.Where(x => !x.IsActive)?.ToList();

                if (attributes != null)
                {
                    var items = new ObservableCollection<AttributeModel>();
                    foreach (var attributeDetailsId in product.AttributeIds)
                    {
                        if (inactiveAttrDetails != null && inactiveAttrDetails.Any(x => x.Id == attributeDetailsId))
                        {
                            continue;
                        }

                        foreach (var attribute in attributes)
                        {
                            // A detail id listed by several attributes is added under each of
                            // them.
                            if (!attribute.DeserializeAttributeDetailsAsc().Contains(attributeDetailsId))
                            {
                                continue;
                            }

                            // There is at most one model per attribute id; further details of the
                            // same attribute are appended to it.
                            var oldItem = items.FirstOrDefault(x => x.Id == attribute.Id);
#pragma warning disable S1067 // Expressions should not be too complex
                            // Skipped when the details or this id are missing from the details list.
                            var attributeDetails = attrDetails?.FirstOrDefault(x => x.Id == attributeDetailsId);
                            if (attributeDetails == null)
                            {
                                continue;
                            }
                            if (oldItem == null)
                            {
                                // Each lambda captures the attribute of its own loop pass. The
                                // popup shows the product image path or an empty string, the
                                // attribute name, the current ProductPrice and the product
                                // description, and it hides the cancel button; both buttons only
                                // hide the popup.
                                items.Add(new AttributeModel(attribute, attributeDetails, State, () =>
                                    {
                                        var atributeImage = Image != null ? Image.Path : string.Empty;
                                        AttributePopup.Show(atributeImage, attribute.Name, this.ProductPrice, this.Description, true, Translator.GetText("CancelButton"), Translator.GetText("Ok"), () => AttributePopup.Hide(), () => AttributePopup.Hide());
                                    }));
                            }
                            else
                            {
                                oldItem.Details.Add(new AttributeDetailsModel(attributeDetails, State));
                            }

#pragma warning restore S1067 // Expressions should not be too complex
                        }
                    }

                    if (items != null)
                    {
                        foreach (var item in items)
                        {
                            if (item.Details != null && item.Details.Any())
                            {
                                // Details are replaced by a new collection sorted by Position, and
                                // if none is selected yet, the first in that order becomes the
                                // default.
                                item.Details = new ObservableCollection<AttributeDetailsModel>(item.Details.OrderBy(x => x.AttributeDetails.Position));

                                if (!item.Details.Any(x => x.IsSelected))
                                {
                                    item.Details.FirstOrDefault().IsSelected = true;
                                }
                            }
                        }

                        // The local collection is published in one assignment, so bindings see a
                        // single change of Items.
                        Items = new ObservableCollection<AttributeModel>(items);
                    }
                }
            }

            // Raised after loading so that the price reflects the default selections made above.
            await RaisePropertyChanged(() => ProductPrice);
        }

        private void OnAccept()
        {
            // Every attribute must have at least one selected detail; with no attributes loaded
            // there is nothing to choose.
            if (Items != null && !Items.All(x => x.Details != null && x.Details.Any(y => y.IsSelected)))
            {
                Notificator.ShowAlert(this.Translator.GetText("ChooseAttributes"));
                return;
            }

            // Goes back only when albums or image groups exist and SharedFilePaths is present but
            // empty; a null SharedFilePaths makes the comparison false, and the flow continues to
            // MainViewModel.
            if (State != null && (State.Albums != null || State.ImageGroups != null) && State.SharedFilePaths?.Any() == false)
            {
                State.ShouldGoBack = true;
                this.OnBackCommand.Execute();

                return;
            }

            NavigationService.Navigate<MainViewModel>();
        }

        private void OnBack()
        {
            // Same guard as in RegisterMessager; the static token itself is not cleared.
            if (attributeDetailsSelectedChangedMessageToken != null && Messenger.HasSubscriptionsFor<AttributeDetailsSelectedChangedMessage>())
            {
                Messenger.Unsubscribe<AttributeDetailsSelectedChangedMessage>(attributeDetailsSelectedChangedMessageToken);
            }
        }

        private void OnAttributeSelected(AttributeDetailsSelectedChangedMessage message)
        {
            // Any selection message triggers a price recalculation, whatever its sender.
            RaisePropertyChanged(() => ProductPrice);

            var sender = message.Sender;
            // Only AttributeDetailsModel senders that carry details update the shared State list;
            // other senders change only the price.
            if (sender is AttributeDetailsModel attribute && attribute.AttributeDetails != null)
            {
                // The list is created on the first selection change.
                if (State.DefaultAttributes == null)
                {
                    State.DefaultAttributes = new List<AttributeDetails>();
                }

                if (attribute.IsSelected)
                {
                    // Matched by Id, so one detail is never listed twice.
                    if (!State.DefaultAttributes.Any(x => x.Id == attribute.AttributeDetails.Id))
                    {
                        State.DefaultAttributes.Add(attribute.AttributeDetails);
                    }
                }
                else
                {
                    // Removed by Id, since the stored object may not be the same instance as the
                    // sender's.
                    var item = State.DefaultAttributes.FirstOrDefault(x => x.Id == attribute.AttributeDetails.Id);
                    if (item != null)
                    {
                        State.DefaultAttributes.Remove(item);
                    }
                }
            }
        }
    }
}
