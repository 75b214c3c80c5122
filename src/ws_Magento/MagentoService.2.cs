namespace lormero.Negocio.ws_Magento {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The explicit add and remove replace the compiler's default accessors, but callers still
        /// write += and -=, which run these bodies. Every event below follows this shape and
        /// differs only in its delegate type and backing field.
        /// </summary>
        public event resourcesCompletedEventHandler resourcesCompleted {
            // MethodImplOptions.Synchronized on an instance accessor holds this client object's
            // monitor for the whole body, the same as lock(this). The field is read, combined and
            // written back as one step. If two threads subscribed at the same moment without it,
            // both could read the same old list, and the later write would drop the other thread's
            // handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegates are immutable, so Combine builds a new invocation list and the field
                // is swapped to point at it. On the first subscription Combine(null, h) returns h
                // itself. Combine(list, null) returns the list unchanged, so subscribing null does
                // nothing. The cast is needed because Combine is typed to return the base Delegate
                // class.
                this.eventresourcesCompleted_ = (resourcesCompletedEventHandler)System.Delegate.Combine(this.eventresourcesCompleted_, value);
            }
            // This takes the same monitor as add. A removal therefore cannot interleave with an
            // addition to this event, or to any other event on the same client instance.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Remove takes out only the last matching occurrence. With handlers [a, b, a],
                // removing a leaves [a, b]. If value is not in the list, the field keeps its
                // current list. Removing the only handler returns null, so the field goes back to
                // its unsubscribed state.
                this.eventresourcesCompleted_ = (resourcesCompletedEventHandler)System.Delegate.Remove(this.eventresourcesCompleted_, value);
            }
        }
        /// <summary>
        /// The add and remove of each pair must name the same backing field. If remove pointed at
        /// another field, -= would find nothing there and the handler would stay subscribed.
        /// </summary>
        public event globalFaultsCompletedEventHandler globalFaultsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Adding the same handler twice keeps two entries. It then runs twice each time
                // the event is raised, and it takes two -= calls to detach it fully.
                this.eventglobalFaultsCompleted_ = (globalFaultsCompletedEventHandler)System.Delegate.Combine(this.eventglobalFaultsCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // -= with a null handler passes null to Remove, which returns the current list
                // untouched.
                this.eventglobalFaultsCompleted_ = (globalFaultsCompletedEventHandler)System.Delegate.Remove(this.eventglobalFaultsCompleted_, value);
            }
        }
        public event resourceFaultsCompletedEventHandler resourceFaultsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // The cast has to name the delegate type of the field it is assigned to. With any
                // other delegate type the assignment does not compile.
                this.eventresourceFaultsCompleted_ = (resourceFaultsCompletedEventHandler)System.Delegate.Combine(this.eventresourceFaultsCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Remove compares delegates by target and method. A new delegate built from the
                // same method group on the same object matches the one added earlier. A separately
                // written lambda with the same body does not match and is not removed.
                this.eventresourceFaultsCompleted_ = (resourceFaultsCompletedEventHandler)System.Delegate.Remove(this.eventresourceFaultsCompleted_, value);
            }
        }
        /// <summary>
        /// The store events start here. Their locking and list handling are the same as for the
        /// events above.
        /// </summary>
        public event storeListCompletedEventHandler storeListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Every accessor in this class locks the same object. Threads subscribing to
                // different events on one instance therefore wait for each other, one accessor
                // body at a time.
                this.eventstoreListCompleted_ = (storeListCompletedEventHandler)System.Delegate.Combine(this.eventstoreListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventstoreListCompleted_ = (storeListCompletedEventHandler)System.Delegate.Remove(this.eventstoreListCompleted_, value);
            }
        }
        public event storeInfoCompletedEventHandler storeInfoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Any other code that locks on this client instance contends with these accessors
                // for the same monitor.
                this.eventstoreInfoCompleted_ = (storeInfoCompletedEventHandler)System.Delegate.Combine(this.eventstoreInfoCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventstoreInfoCompleted_ = (storeInfoCompletedEventHandler)System.Delegate.Remove(this.eventstoreInfoCompleted_, value);
            }
        }
        public event magentoInfoCompletedEventHandler magentoInfoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combine appends at the end, and a multicast delegate runs its list in order.
                // Handlers for this event are therefore called in the order they were added.
                this.eventmagentoInfoCompleted_ = (magentoInfoCompletedEventHandler)System.Delegate.Combine(this.eventmagentoInfoCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventmagentoInfoCompleted_ = (magentoInfoCompletedEventHandler)System.Delegate.Remove(this.eventmagentoInfoCompleted_, value);
            }
        }
        /// <summary>
        /// The directory events follow the same pattern. Each one still keeps its own backing
        /// field, so subscribing here does not affect any other event.
        /// </summary>
        public event directoryCountryListCompletedEventHandler directoryCountryListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Each add copies the whole existing list into a new one. With n handlers already
                // attached, one more subscription costs O(n).
                this.eventdirectoryCountryListCompleted_ = (directoryCountryListCompletedEventHandler)System.Delegate.Combine(this.eventdirectoryCountryListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventdirectoryCountryListCompleted_ = (directoryCountryListCompletedEventHandler)System.Delegate.Remove(this.eventdirectoryCountryListCompleted_, value);
            }
        }
        public event directoryRegionListCompletedEventHandler directoryRegionListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventdirectoryRegionListCompleted_ = (directoryRegionListCompletedEventHandler)System.Delegate.Combine(this.eventdirectoryRegionListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventdirectoryRegionListCompleted_ = (directoryRegionListCompletedEventHandler)System.Delegate.Remove(this.eventdirectoryRegionListCompleted_, value);
            }
        }
        /// <summary>
        /// The customer events begin here and use the same accessor shape.
        /// </summary>
        public event customerCustomerListCompletedEventHandler customerCustomerListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // A subscribed handler keeps a reference to its target object. That target stays
                // reachable for as long as this client is reachable and the handler has not been
                // removed.
                this.eventcustomerCustomerListCompleted_ = (customerCustomerListCompletedEventHandler)System.Delegate.Combine(this.eventcustomerCustomerListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // -= passed a handler that was never added leaves the field as it was and raises
                // no error.
                this.eventcustomerCustomerListCompleted_ = (customerCustomerListCompletedEventHandler)System.Delegate.Remove(this.eventcustomerCustomerListCompleted_, value);
            }
        }
        public event customerCustomerCreateCompletedEventHandler customerCustomerCreateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // If value is itself a multicast delegate, Combine appends its whole invocation
                // list in order. Example: [a] combined with [b, c] gives [a, b, c].
                this.eventcustomerCustomerCreateCompleted_ = (customerCustomerCreateCompletedEventHandler)System.Delegate.Combine(this.eventcustomerCustomerCreateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removing a multicast value matches only when its whole list appears as a
                // contiguous run. With the field at [a, b, c], removing [a, c] changes nothing,
                // while removing [b, c] leaves [a].
                this.eventcustomerCustomerCreateCompleted_ = (customerCustomerCreateCompletedEventHandler)System.Delegate.Remove(this.eventcustomerCustomerCreateCompleted_, value);
            }
        }
        public event customerCustomerInfoCompletedEventHandler customerCustomerInfoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // The field only changes through these two accessors while the monitor is held. A
                // reader that copies the field first keeps a consistent list, even if a
                // subscription happens while that copy is in use.
                this.eventcustomerCustomerInfoCompleted_ = (customerCustomerInfoCompletedEventHandler)System.Delegate.Combine(this.eventcustomerCustomerInfoCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // After the last handler is removed the field is null again. Code that reads it
                // has to allow for null, exactly as it must before the first add.
                this.eventcustomerCustomerInfoCompleted_ = (customerCustomerInfoCompletedEventHandler)System.Delegate.Remove(this.eventcustomerCustomerInfoCompleted_, value);
            }
        }
        public event customerCustomerUpdateCompletedEventHandler customerCustomerUpdateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcustomerCustomerUpdateCompleted_ = (customerCustomerUpdateCompletedEventHandler)System.Delegate.Combine(this.eventcustomerCustomerUpdateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcustomerCustomerUpdateCompleted_ = (customerCustomerUpdateCompletedEventHandler)System.Delegate.Remove(this.eventcustomerCustomerUpdateCompleted_, value);
            }
        }
        public event customerCustomerDeleteCompletedEventHandler customerCustomerDeleteCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcustomerCustomerDeleteCompleted_ = (customerCustomerDeleteCompletedEventHandler)System.Delegate.Combine(this.eventcustomerCustomerDeleteCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcustomerCustomerDeleteCompleted_ = (customerCustomerDeleteCompletedEventHandler)System.Delegate.Remove(this.eventcustomerCustomerDeleteCompleted_, value);
            }
        }
        /// <summary>
        /// The customer group event uses the same accessor pair.
        /// </summary>
        public event customerGroupListCompletedEventHandler customerGroupListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcustomerGroupListCompleted_ = (customerGroupListCompletedEventHandler)System.Delegate.Combine(this.eventcustomerGroupListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcustomerGroupListCompleted_ = (customerGroupListCompletedEventHandler)System.Delegate.Remove(this.eventcustomerGroupListCompleted_, value);
            }
        }
        /// <summary>
        /// The customer address events follow. Each one has its own delegate type, so a handler for
        /// one address operation cannot be attached to another.
        /// </summary>
        public event customerAddressListCompletedEventHandler customerAddressListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Subscribing adds the handler to the list only. Nothing in this accessor starts
                // or waits for a call.
                this.eventcustomerAddressListCompleted_ = (customerAddressListCompletedEventHandler)System.Delegate.Combine(this.eventcustomerAddressListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Swapping in a new list leaves any earlier list untouched. A copy of the old list
                // that is already running still calls the handlers it held.
                this.eventcustomerAddressListCompleted_ = (customerAddressListCompletedEventHandler)System.Delegate.Remove(this.eventcustomerAddressListCompleted_, value);
            }
        }
        public event customerAddressCreateCompletedEventHandler customerAddressCreateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcustomerAddressCreateCompleted_ = (customerAddressCreateCompletedEventHandler)System.Delegate.Combine(this.eventcustomerAddressCreateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcustomerAddressCreateCompleted_ = (customerAddressCreateCompletedEventHandler)System.Delegate.Remove(this.eventcustomerAddressCreateCompleted_, value);
            }
        }
        public event customerAddressInfoCompletedEventHandler customerAddressInfoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combine and Remove never change an existing list. Concurrent readers therefore
                // never see a half-built invocation list.
                this.eventcustomerAddressInfoCompleted_ = (customerAddressInfoCompletedEventHandler)System.Delegate.Combine(this.eventcustomerAddressInfoCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcustomerAddressInfoCompleted_ = (customerAddressInfoCompletedEventHandler)System.Delegate.Remove(this.eventcustomerAddressInfoCompleted_, value);
            }
        }
        public event customerAddressUpdateCompletedEventHandler customerAddressUpdateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcustomerAddressUpdateCompleted_ = (customerAddressUpdateCompletedEventHandler)System.Delegate.Combine(this.eventcustomerAddressUpdateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcustomerAddressUpdateCompleted_ = (customerAddressUpdateCompletedEventHandler)System.Delegate.Remove(this.eventcustomerAddressUpdateCompleted_, value);
            }
        }
        public event customerAddressDeleteCompletedEventHandler customerAddressDeleteCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcustomerAddressDeleteCompleted_ = (customerAddressDeleteCompletedEventHandler)System.Delegate.Combine(this.eventcustomerAddressDeleteCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcustomerAddressDeleteCompleted_ = (customerAddressDeleteCompletedEventHandler)System.Delegate.Remove(this.eventcustomerAddressDeleteCompleted_, value);
            }
        }
        /// <summary>
        /// The catalog category events start here. The same rules apply: one lock per instance,
        /// append on add, and last-match removal on remove.
        /// </summary>
        public event catalogCategoryCurrentStoreCompletedEventHandler catalogCategoryCurrentStoreCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combine throws only when the two delegates have different runtime types. The
                // cast and the field share one type here, so that case cannot arise.
                this.eventcatalogCategoryCurrentStoreCompleted_ = (catalogCategoryCurrentStoreCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryCurrentStoreCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryCurrentStoreCompleted_ = (catalogCategoryCurrentStoreCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryCurrentStoreCompleted_, value);
            }
        }
        public event catalogCategoryTreeCompletedEventHandler catalogCategoryTreeCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryTreeCompleted_ = (catalogCategoryTreeCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryTreeCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryTreeCompleted_ = (catalogCategoryTreeCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryTreeCompleted_, value);
            }
        }
        /// <summary>
        /// The level, info, create, update, move and delete events below follow the same accessor
        /// pattern.
        /// </summary>
        public event catalogCategoryLevelCompletedEventHandler catalogCategoryLevelCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryLevelCompleted_ = (catalogCategoryLevelCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryLevelCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryLevelCompleted_ = (catalogCategoryLevelCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryLevelCompleted_, value);
            }
        }
        public event catalogCategoryInfoCompletedEventHandler catalogCategoryInfoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryInfoCompleted_ = (catalogCategoryInfoCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryInfoCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryInfoCompleted_ = (catalogCategoryInfoCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryInfoCompleted_, value);
            }
        }
        public event catalogCategoryCreateCompletedEventHandler catalogCategoryCreateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryCreateCompleted_ = (catalogCategoryCreateCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryCreateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryCreateCompleted_ = (catalogCategoryCreateCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryCreateCompleted_, value);
            }
        }
        public event catalogCategoryUpdateCompletedEventHandler catalogCategoryUpdateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryUpdateCompleted_ = (catalogCategoryUpdateCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryUpdateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryUpdateCompleted_ = (catalogCategoryUpdateCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryUpdateCompleted_, value);
            }
        }
        public event catalogCategoryMoveCompletedEventHandler catalogCategoryMoveCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryMoveCompleted_ = (catalogCategoryMoveCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryMoveCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryMoveCompleted_ = (catalogCategoryMoveCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryMoveCompleted_, value);
            }
        }
        public event catalogCategoryDeleteCompletedEventHandler catalogCategoryDeleteCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryDeleteCompleted_ = (catalogCategoryDeleteCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryDeleteCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryDeleteCompleted_ = (catalogCategoryDeleteCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryDeleteCompleted_, value);
            }
        }
        /// <summary>
        /// The assigned-products, assign, update and remove product events below also follow this
        /// pattern.
        /// </summary>
        public event catalogCategoryAssignedProductsCompletedEventHandler catalogCategoryAssignedProductsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryAssignedProductsCompleted_ = (catalogCategoryAssignedProductsCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryAssignedProductsCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryAssignedProductsCompleted_ = (catalogCategoryAssignedProductsCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryAssignedProductsCompleted_, value);
            }
        }
        public event catalogCategoryAssignProductCompletedEventHandler catalogCategoryAssignProductCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryAssignProductCompleted_ = (catalogCategoryAssignProductCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryAssignProductCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryAssignProductCompleted_ = (catalogCategoryAssignProductCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryAssignProductCompleted_, value);
            }
        }
        public event catalogCategoryUpdateProductCompletedEventHandler catalogCategoryUpdateProductCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryUpdateProductCompleted_ = (catalogCategoryUpdateProductCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryUpdateProductCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryUpdateProductCompleted_ = (catalogCategoryUpdateProductCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryUpdateProductCompleted_, value);
            }
        }
        public event catalogCategoryRemoveProductCompletedEventHandler catalogCategoryRemoveProductCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryRemoveProductCompleted_ = (catalogCategoryRemoveProductCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryRemoveProductCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryRemoveProductCompleted_ = (catalogCategoryRemoveProductCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryRemoveProductCompleted_, value);
            }
        }
        /// <summary>
        /// The category attribute events follow.
        /// </summary>
        public event catalogCategoryAttributeCurrentStoreCompletedEventHandler catalogCategoryAttributeCurrentStoreCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryAttributeCurrentStoreCompleted_ = (catalogCategoryAttributeCurrentStoreCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryAttributeCurrentStoreCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryAttributeCurrentStoreCompleted_ = (catalogCategoryAttributeCurrentStoreCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryAttributeCurrentStoreCompleted_, value);
            }
        }
        public event catalogCategoryAttributeListCompletedEventHandler catalogCategoryAttributeListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryAttributeListCompleted_ = (catalogCategoryAttributeListCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryAttributeListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryAttributeListCompleted_ = (catalogCategoryAttributeListCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryAttributeListCompleted_, value);
            }
        }
        public event catalogCategoryAttributeOptionsCompletedEventHandler catalogCategoryAttributeOptionsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogCategoryAttributeOptionsCompleted_ = (catalogCategoryAttributeOptionsCompletedEventHandler)System.Delegate.Combine(this.eventcatalogCategoryAttributeOptionsCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogCategoryAttributeOptionsCompleted_ = (catalogCategoryAttributeOptionsCompletedEventHandler)System.Delegate.Remove(this.eventcatalogCategoryAttributeOptionsCompleted_, value);
            }
        }
        /// <summary>
        /// The catalog product events begin here.
        /// </summary>
        public event catalogProductCurrentStoreCompletedEventHandler catalogProductCurrentStoreCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductCurrentStoreCompleted_ = (catalogProductCurrentStoreCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductCurrentStoreCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductCurrentStoreCompleted_ = (catalogProductCurrentStoreCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductCurrentStoreCompleted_, value);
            }
        }
        public event catalogProductListCompletedEventHandler catalogProductListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductListCompleted_ = (catalogProductListCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductListCompleted_ = (catalogProductListCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductListCompleted_, value);
            }
        }
        public event catalogProductInfoCompletedEventHandler catalogProductInfoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductInfoCompleted_ = (catalogProductInfoCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductInfoCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductInfoCompleted_ = (catalogProductInfoCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductInfoCompleted_, value);
            }
        }
        public event catalogProductCreateCompletedEventHandler catalogProductCreateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductCreateCompleted_ = (catalogProductCreateCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductCreateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductCreateCompleted_ = (catalogProductCreateCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductCreateCompleted_, value);
            }
        }
        public event catalogProductUpdateCompletedEventHandler catalogProductUpdateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductUpdateCompleted_ = (catalogProductUpdateCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductUpdateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductUpdateCompleted_ = (catalogProductUpdateCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductUpdateCompleted_, value);
            }
        }
        /// <summary>
        /// The special price events are separate, so set and get handlers are kept in two
        /// independent lists.
        /// </summary>
        public event catalogProductSetSpecialPriceCompletedEventHandler catalogProductSetSpecialPriceCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductSetSpecialPriceCompleted_ = (catalogProductSetSpecialPriceCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductSetSpecialPriceCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductSetSpecialPriceCompleted_ = (catalogProductSetSpecialPriceCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductSetSpecialPriceCompleted_, value);
            }
        }
        public event catalogProductGetSpecialPriceCompletedEventHandler catalogProductGetSpecialPriceCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductGetSpecialPriceCompleted_ = (catalogProductGetSpecialPriceCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductGetSpecialPriceCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductGetSpecialPriceCompleted_ = (catalogProductGetSpecialPriceCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductGetSpecialPriceCompleted_, value);
            }
        }
        public event catalogProductDeleteCompletedEventHandler catalogProductDeleteCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductDeleteCompleted_ = (catalogProductDeleteCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductDeleteCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductDeleteCompleted_ = (catalogProductDeleteCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductDeleteCompleted_, value);
            }
        }
        /// <summary>
        /// The product attribute events follow.
        /// </summary>
        public event catalogProductAttributeCurrentStoreCompletedEventHandler catalogProductAttributeCurrentStoreCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeCurrentStoreCompleted_ = (catalogProductAttributeCurrentStoreCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeCurrentStoreCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeCurrentStoreCompleted_ = (catalogProductAttributeCurrentStoreCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeCurrentStoreCompleted_, value);
            }
        }
        public event catalogProductListOfAdditionalAttributesCompletedEventHandler catalogProductListOfAdditionalAttributesCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductListOfAdditionalAttributesCompleted_ = (catalogProductListOfAdditionalAttributesCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductListOfAdditionalAttributesCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductListOfAdditionalAttributesCompleted_ = (catalogProductListOfAdditionalAttributesCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductListOfAdditionalAttributesCompleted_, value);
            }
        }
        public event catalogProductAttributeListCompletedEventHandler catalogProductAttributeListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeListCompleted_ = (catalogProductAttributeListCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeListCompleted_ = (catalogProductAttributeListCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeListCompleted_, value);
            }
        }
        public event catalogProductAttributeOptionsCompletedEventHandler catalogProductAttributeOptionsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeOptionsCompleted_ = (catalogProductAttributeOptionsCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeOptionsCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeOptionsCompleted_ = (catalogProductAttributeOptionsCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeOptionsCompleted_, value);
            }
        }
        /// <summary>
        /// The attribute set events, including those for set attributes and groups, use the same
        /// accessor pair.
        /// </summary>
        public event catalogProductAttributeSetCreateCompletedEventHandler catalogProductAttributeSetCreateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetCreateCompleted_ = (catalogProductAttributeSetCreateCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetCreateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetCreateCompleted_ = (catalogProductAttributeSetCreateCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetCreateCompleted_, value);
            }
        }
        public event catalogProductAttributeSetRemoveCompletedEventHandler catalogProductAttributeSetRemoveCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetRemoveCompleted_ = (catalogProductAttributeSetRemoveCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetRemoveCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetRemoveCompleted_ = (catalogProductAttributeSetRemoveCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetRemoveCompleted_, value);
            }
        }
        public event catalogProductAttributeSetListCompletedEventHandler catalogProductAttributeSetListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetListCompleted_ = (catalogProductAttributeSetListCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetListCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetListCompleted_ = (catalogProductAttributeSetListCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetListCompleted_, value);
            }
        }
        public event catalogProductAttributeSetAttributeAddCompletedEventHandler catalogProductAttributeSetAttributeAddCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetAttributeAddCompleted_ = (catalogProductAttributeSetAttributeAddCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetAttributeAddCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetAttributeAddCompleted_ = (catalogProductAttributeSetAttributeAddCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetAttributeAddCompleted_, value);
            }
        }
        public event catalogProductAttributeSetAttributeRemoveCompletedEventHandler catalogProductAttributeSetAttributeRemoveCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetAttributeRemoveCompleted_ = (catalogProductAttributeSetAttributeRemoveCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetAttributeRemoveCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetAttributeRemoveCompleted_ = (catalogProductAttributeSetAttributeRemoveCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetAttributeRemoveCompleted_, value);
            }
        }
        public event catalogProductAttributeSetGroupAddCompletedEventHandler catalogProductAttributeSetGroupAddCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetGroupAddCompleted_ = (catalogProductAttributeSetGroupAddCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetGroupAddCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetGroupAddCompleted_ = (catalogProductAttributeSetGroupAddCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetGroupAddCompleted_, value);
            }
        }
        public event catalogProductAttributeSetGroupRenameCompletedEventHandler catalogProductAttributeSetGroupRenameCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetGroupRenameCompleted_ = (catalogProductAttributeSetGroupRenameCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetGroupRenameCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetGroupRenameCompleted_ = (catalogProductAttributeSetGroupRenameCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetGroupRenameCompleted_, value);
            }
        }
        public event catalogProductAttributeSetGroupRemoveCompletedEventHandler catalogProductAttributeSetGroupRemoveCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeSetGroupRemoveCompleted_ = (catalogProductAttributeSetGroupRemoveCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeSetGroupRemoveCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeSetGroupRemoveCompleted_ = (catalogProductAttributeSetGroupRemoveCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeSetGroupRemoveCompleted_, value);
            }
        }
        /// <summary>
        /// The attribute type, create, remove, info, update and add-option events finish the list,
        /// each with the same synchronized add and remove.
        /// </summary>
        public event catalogProductAttributeTypesCompletedEventHandler catalogProductAttributeTypesCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeTypesCompleted_ = (catalogProductAttributeTypesCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeTypesCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeTypesCompleted_ = (catalogProductAttributeTypesCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeTypesCompleted_, value);
            }
        }
        public event catalogProductAttributeCreateCompletedEventHandler catalogProductAttributeCreateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeCreateCompleted_ = (catalogProductAttributeCreateCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeCreateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeCreateCompleted_ = (catalogProductAttributeCreateCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeCreateCompleted_, value);
            }
        }
        public event catalogProductAttributeRemoveCompletedEventHandler catalogProductAttributeRemoveCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeRemoveCompleted_ = (catalogProductAttributeRemoveCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeRemoveCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeRemoveCompleted_ = (catalogProductAttributeRemoveCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeRemoveCompleted_, value);
            }
        }
        public event catalogProductAttributeInfoCompletedEventHandler catalogProductAttributeInfoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeInfoCompleted_ = (catalogProductAttributeInfoCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeInfoCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeInfoCompleted_ = (catalogProductAttributeInfoCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeInfoCompleted_, value);
            }
        }
        public event catalogProductAttributeUpdateCompletedEventHandler catalogProductAttributeUpdateCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeUpdateCompleted_ = (catalogProductAttributeUpdateCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeUpdateCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeUpdateCompleted_ = (catalogProductAttributeUpdateCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeUpdateCompleted_, value);
            }
        }
        public event catalogProductAttributeAddOptionCompletedEventHandler catalogProductAttributeAddOptionCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.eventcatalogProductAttributeAddOptionCompleted_ = (catalogProductAttributeAddOptionCompletedEventHandler)System.Delegate.Combine(this.eventcatalogProductAttributeAddOptionCompleted_, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.eventcatalogProductAttributeAddOptionCompleted_ = (catalogProductAttributeAddOptionCompletedEventHandler)System.Delegate.Remove(this.eventcatalogProductAttributeAddOptionCompleted_, value);
            }
        }
    }
}
