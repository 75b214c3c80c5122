/*
 * Declares the completion events that a SOAP client class (built on SoapHttpClientProtocol)
 * exposes for its store, directory, customer, address, category, product and attribute calls.
 * There is one event per remote operation, and each is typed by its own handler delegate. Because
 * the class is partial, these events merge with the class's other declarations into a single
 * MagentoService type. Callers attach handlers with += and detach them with -=. Each field-like
 * event stays null until the first handler is attached, so any code that raises one must check for
 * null first.
 */
namespace lormero.Negocio.ws_Magento {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event resourcesCompletedEventHandler resourcesCompleted;
        /// <remarks/>
        public event globalFaultsCompletedEventHandler globalFaultsCompleted;
        /// <summary>
        /// As a field-like event, this gets a hidden delegate field plus compiler-generated add and
        /// remove accessors that update it atomically, so subscribing from several threads at once
        /// does not drop handlers.
        /// </summary>
        public event resourceFaultsCompletedEventHandler resourceFaultsCompleted;
        /// <remarks/>
        public event storeListCompletedEventHandler storeListCompleted;
        public event storeInfoCompletedEventHandler storeInfoCompleted;
        /// <summary>
        /// Removing a handler that was never attached leaves the invocation list unchanged and does
        /// not throw.
        /// </summary>
        public event magentoInfoCompletedEventHandler magentoInfoCompleted;
        /// <remarks/>
        public event directoryCountryListCompletedEventHandler directoryCountryListCompleted;
        public event directoryRegionListCompletedEventHandler directoryRegionListCompleted;
        /// <remarks/>
        public event customerCustomerListCompletedEventHandler customerCustomerListCompleted;
        /// <summary>
        /// Attaching the same handler twice puts it in the invocation list twice, so it runs twice
        /// per raise. One -= removes only the last copy added.
        /// </summary>
        public event customerCustomerCreateCompletedEventHandler customerCustomerCreateCompleted;
        public event customerCustomerInfoCompletedEventHandler customerCustomerInfoCompleted;
        public event customerCustomerUpdateCompletedEventHandler customerCustomerUpdateCompleted;
        /// <summary>
        /// When an event fires, its handlers run in the order they were attached. If one throws,
        /// the handlers after it in the list do not run.
        /// </summary>
        public event customerCustomerDeleteCompletedEventHandler customerCustomerDeleteCompleted;
        /// <remarks/>
        public event customerGroupListCompletedEventHandler customerGroupListCompleted;
        /// <remarks/>
        public event customerAddressListCompletedEventHandler customerAddressListCompleted;
        public event customerAddressCreateCompletedEventHandler customerAddressCreateCompleted;
        public event customerAddressInfoCompletedEventHandler customerAddressInfoCompleted;
        public event customerAddressUpdateCompletedEventHandler customerAddressUpdateCompleted;
        public event customerAddressDeleteCompletedEventHandler customerAddressDeleteCompleted;
        /// <remarks/>
        public event catalogCategoryCurrentStoreCompletedEventHandler catalogCategoryCurrentStoreCompleted;
        /// <summary>
        /// A subscription makes this client hold a reference to the handler's target object. A
        /// long-lived client therefore keeps its subscribers alive until they detach.
        /// </summary>
        public event catalogCategoryTreeCompletedEventHandler catalogCategoryTreeCompleted;
        /// <remarks/>
        public event catalogCategoryLevelCompletedEventHandler catalogCategoryLevelCompleted;
        public event catalogCategoryInfoCompletedEventHandler catalogCategoryInfoCompleted;
        public event catalogCategoryCreateCompletedEventHandler catalogCategoryCreateCompleted;
        public event catalogCategoryUpdateCompletedEventHandler catalogCategoryUpdateCompleted;
        public event catalogCategoryMoveCompletedEventHandler catalogCategoryMoveCompleted;
        public event catalogCategoryDeleteCompletedEventHandler catalogCategoryDeleteCompleted;
        /// <remarks/>
        public event catalogCategoryAssignedProductsCompletedEventHandler catalogCategoryAssignedProductsCompleted;
        /// <summary>
        /// Only code inside MagentoService can raise or null out these events. Code outside the
        /// class can only add or remove handlers.
        /// </summary>
        public event catalogCategoryAssignProductCompletedEventHandler catalogCategoryAssignProductCompleted;
        public event catalogCategoryUpdateProductCompletedEventHandler catalogCategoryUpdateProductCompleted;
        public event catalogCategoryRemoveProductCompletedEventHandler catalogCategoryRemoveProductCompleted;
        /// <remarks/>
        public event catalogCategoryAttributeCurrentStoreCompletedEventHandler catalogCategoryAttributeCurrentStoreCompleted;
        public event catalogCategoryAttributeListCompletedEventHandler catalogCategoryAttributeListCompleted;
        public event catalogCategoryAttributeOptionsCompletedEventHandler catalogCategoryAttributeOptionsCompleted;
        /// <remarks/>
        public event catalogProductCurrentStoreCompletedEventHandler catalogProductCurrentStoreCompleted;
        public event catalogProductListCompletedEventHandler catalogProductListCompleted;
        public event catalogProductInfoCompletedEventHandler catalogProductInfoCompleted;
        public event catalogProductCreateCompletedEventHandler catalogProductCreateCompleted;
        /// <summary>
        /// Events are instance members, so handlers attached to one MagentoService instance are
        /// never invoked for calls made through another instance.
        /// </summary>
        public event catalogProductUpdateCompletedEventHandler catalogProductUpdateCompleted;
        /// <remarks/>
        public event catalogProductSetSpecialPriceCompletedEventHandler catalogProductSetSpecialPriceCompleted;
        public event catalogProductGetSpecialPriceCompletedEventHandler catalogProductGetSpecialPriceCompleted;
        public event catalogProductDeleteCompletedEventHandler catalogProductDeleteCompleted;
        /// <remarks/>
        public event catalogProductAttributeCurrentStoreCompletedEventHandler catalogProductAttributeCurrentStoreCompleted;
        public event catalogProductListOfAdditionalAttributesCompletedEventHandler catalogProductListOfAdditionalAttributesCompleted;
        public event catalogProductAttributeListCompletedEventHandler catalogProductAttributeListCompleted;
        public event catalogProductAttributeOptionsCompletedEventHandler catalogProductAttributeOptionsCompleted;
        /// <remarks/>
        public event catalogProductAttributeSetCreateCompletedEventHandler catalogProductAttributeSetCreateCompleted;
        public event catalogProductAttributeSetRemoveCompletedEventHandler catalogProductAttributeSetRemoveCompleted;
        public event catalogProductAttributeSetListCompletedEventHandler catalogProductAttributeSetListCompleted;
        /// <summary>
        /// Each event's delegate type fixes the handler signature. A method written for a different
        /// operation's handler type cannot be attached here unless its signature is compatible.
        /// </summary>
        public event catalogProductAttributeSetAttributeAddCompletedEventHandler catalogProductAttributeSetAttributeAddCompleted;
        public event catalogProductAttributeSetAttributeRemoveCompletedEventHandler catalogProductAttributeSetAttributeRemoveCompleted;
        public event catalogProductAttributeSetGroupAddCompletedEventHandler catalogProductAttributeSetGroupAddCompleted;
        public event catalogProductAttributeSetGroupRenameCompletedEventHandler catalogProductAttributeSetGroupRenameCompleted;
        public event catalogProductAttributeSetGroupRemoveCompletedEventHandler catalogProductAttributeSetGroupRemoveCompleted;
        /// <remarks/>
        public event catalogProductAttributeTypesCompletedEventHandler catalogProductAttributeTypesCompleted;
        /// <summary>
        /// Because the class is partial, declaring an event whose name already exists in another
        /// part of MagentoService is a compile error.
        /// </summary>
        public event catalogProductAttributeCreateCompletedEventHandler catalogProductAttributeCreateCompleted;
        public event catalogProductAttributeRemoveCompletedEventHandler catalogProductAttributeRemoveCompleted;
        public event catalogProductAttributeInfoCompletedEventHandler catalogProductAttributeInfoCompleted;
        public event catalogProductAttributeUpdateCompletedEventHandler catalogProductAttributeUpdateCompleted;
        public event catalogProductAttributeAddOptionCompletedEventHandler catalogProductAttributeAddOptionCompleted;
    }
}
