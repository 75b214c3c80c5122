namespace lormero.Negocio.ws_Vtex {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contract" +
        "s")]
    public partial class GiftListTypeDTO {
        
        private System.Nullable<int> giftListTypeIdField;
        
        private bool giftListTypeIdFieldSpecified;
        
        private string nameField;
        
        private string descriptionField;
        
        private System.Nullable<bool> isMessageAvailableField;
        
        private bool isMessageAvailableFieldSpecified;
        
        private System.Nullable<bool> isStockImpactField;
        
        private bool isStockImpactFieldSpecified;
        
        private System.Nullable<bool> shipToListOwnerField;
        
        private bool shipToListOwnerFieldSpecified;
        
        private System.Nullable<int> daysToExpireToVisitorsField;
        
        private bool daysToExpireToVisitorsFieldSpecified;
        
        private System.Nullable<int> daysToExpireToMembersField;
        
        private bool daysToExpireToMembersFieldSpecified;
        
        private System.Nullable<int> daysToEventMinField;
        
        private bool daysToEventMinFieldSpecified;
        
        private System.Nullable<int> daysToEventMaxField;
        
        private bool daysToEventMaxFieldSpecified;
        
        private System.Nullable<int> memberMinField;
        
        private bool memberMinFieldSpecified;
        
        private System.Nullable<int> memberMaxField;
        
        private bool memberMaxFieldSpecified;
        
        private string memberTitleField;
        
        private string textTitle1Field;
        
        private string textTitle2Field;
        
        private System.Nullable<bool> isPublicField;
        
        private bool isPublicFieldSpecified;
        
        private System.Nullable<bool> isProtectedField;
        
        private bool isProtectedFieldSpecified;
        
        private System.Nullable<bool> isUniqueField;
        
        private bool isUniqueFieldSpecified;
        
        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private System.Nullable<int> versionField;
        
        private bool versionFieldSpecified;
        
        private System.Nullable<int> giftCardRechargeSkuIdField;
        
        private bool giftCardRechargeSkuIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftListTypeId {
            get {
                return this.giftListTypeIdField;
            }
            set {
                this.giftListTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftListTypeIdSpecified {
            get {
                return this.giftListTypeIdFieldSpecified;
            }
            set {
                this.giftListTypeIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsMessageAvailable {
            get {
                return this.isMessageAvailableField;
            }
            set {
                this.isMessageAvailableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMessageAvailableSpecified {
            get {
                return this.isMessageAvailableFieldSpecified;
            }
            set {
                this.isMessageAvailableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsStockImpact {
            get {
                return this.isStockImpactField;
            }
            set {
                this.isStockImpactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsStockImpactSpecified {
            get {
                return this.isStockImpactFieldSpecified;
            }
            set {
                this.isStockImpactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> ShipToListOwner {
            get {
                return this.shipToListOwnerField;
            }
            set {
                this.shipToListOwnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShipToListOwnerSpecified {
            get {
                return this.shipToListOwnerFieldSpecified;
            }
            set {
                this.shipToListOwnerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DaysToExpireToVisitors {
            get {
                return this.daysToExpireToVisitorsField;
            }
            set {
                this.daysToExpireToVisitorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysToExpireToVisitorsSpecified {
            get {
                return this.daysToExpireToVisitorsFieldSpecified;
            }
            set {
                this.daysToExpireToVisitorsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DaysToExpireToMembers {
            get {
                return this.daysToExpireToMembersField;
            }
            set {
                this.daysToExpireToMembersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysToExpireToMembersSpecified {
            get {
                return this.daysToExpireToMembersFieldSpecified;
            }
            set {
                this.daysToExpireToMembersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DaysToEventMin {
            get {
                return this.daysToEventMinField;
            }
            set {
                this.daysToEventMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysToEventMinSpecified {
            get {
                return this.daysToEventMinFieldSpecified;
            }
            set {
                this.daysToEventMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DaysToEventMax {
            get {
                return this.daysToEventMaxField;
            }
            set {
                this.daysToEventMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysToEventMaxSpecified {
            get {
                return this.daysToEventMaxFieldSpecified;
            }
            set {
                this.daysToEventMaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MemberMin {
            get {
                return this.memberMinField;
            }
            set {
                this.memberMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemberMinSpecified {
            get {
                return this.memberMinFieldSpecified;
            }
            set {
                this.memberMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MemberMax {
            get {
                return this.memberMaxField;
            }
            set {
                this.memberMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemberMaxSpecified {
            get {
                return this.memberMaxFieldSpecified;
            }
            set {
                this.memberMaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MemberTitle {
            get {
                return this.memberTitleField;
            }
            set {
                this.memberTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TextTitle1 {
            get {
                return this.textTitle1Field;
            }
            set {
                this.textTitle1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TextTitle2 {
            get {
                return this.textTitle2Field;
            }
            set {
                this.textTitle2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsPublic {
            get {
                return this.isPublicField;
            }
            set {
                this.isPublicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPublicSpecified {
            get {
                return this.isPublicFieldSpecified;
            }
            set {
                this.isPublicFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsProtected {
            get {
                return this.isProtectedField;
            }
            set {
                this.isProtectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsProtectedSpecified {
            get {
                return this.isProtectedFieldSpecified;
            }
            set {
                this.isProtectedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsUnique {
            get {
                return this.isUniqueField;
            }
            set {
                this.isUniqueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsUniqueSpecified {
            get {
                return this.isUniqueFieldSpecified;
            }
            set {
                this.isUniqueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftCardRechargeSkuId {
            get {
                return this.giftCardRechargeSkuIdField;
            }
            set {
                this.giftCardRechargeSkuIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftCardRechargeSkuIdSpecified {
            get {
                return this.giftCardRechargeSkuIdFieldSpecified;
            }
            set {
                this.giftCardRechargeSkuIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contract" +
        "s")]
    public partial class GiftListDTO {
        
        private System.Nullable<int> clientAddressIdField;
        
        private bool clientAddressIdFieldSpecified;
        
        private System.Nullable<int> clientIdField;
        
        private bool clientIdFieldSpecified;
        
        private System.Nullable<System.DateTime> dateCreatedField;
        
        private bool dateCreatedFieldSpecified;
        
        private System.Nullable<System.DateTime> dateModifiedField;
        
        private bool dateModifiedFieldSpecified;
        
        private string eventCityField;
        
        private System.Nullable<System.DateTime> eventDateField;
        
        private bool eventDateFieldSpecified;
        
        private string eventLocationField;
        
        private string eventStateField;
        
        private System.Nullable<int> fileIdField;
        
        private bool fileIdFieldSpecified;
        
        private System.Nullable<int> giftCardIdField;
        
        private bool giftCardIdFieldSpecified;
        
        private System.Nullable<int> giftListIdField;
        
        private bool giftListIdFieldSpecified;
        
        private GiftListMemberDTO[] giftListMembersField;
        
        private System.Nullable<int> giftListTypeIdField;
        
        private bool giftListTypeIdFieldSpecified;
        
        private string giftedField;
        
        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private System.Nullable<bool> isPublicField;
        
        private bool isPublicFieldSpecified;
        
        private string messageField;
        
        private string nameField;
        
        private string profileSystemUserAddressNameField;
        
        private string profileSystemUserIdField;
        
        private string urlFolderField;
        
        private System.Nullable<int> versionField;
        
        private bool versionFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ClientAddressId {
            get {
                return this.clientAddressIdField;
            }
            set {
                this.clientAddressIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientAddressIdSpecified {
            get {
                return this.clientAddressIdFieldSpecified;
            }
            set {
                this.clientAddressIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientIdSpecified {
            get {
                return this.clientIdFieldSpecified;
            }
            set {
                this.clientIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateCreatedSpecified {
            get {
                return this.dateCreatedFieldSpecified;
            }
            set {
                this.dateCreatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateModified {
            get {
                return this.dateModifiedField;
            }
            set {
                this.dateModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateModifiedSpecified {
            get {
                return this.dateModifiedFieldSpecified;
            }
            set {
                this.dateModifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EventCity {
            get {
                return this.eventCityField;
            }
            set {
                this.eventCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> EventDate {
            get {
                return this.eventDateField;
            }
            set {
                this.eventDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventDateSpecified {
            get {
                return this.eventDateFieldSpecified;
            }
            set {
                this.eventDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EventLocation {
            get {
                return this.eventLocationField;
            }
            set {
                this.eventLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EventState {
            get {
                return this.eventStateField;
            }
            set {
                this.eventStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FileId {
            get {
                return this.fileIdField;
            }
            set {
                this.fileIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileIdSpecified {
            get {
                return this.fileIdFieldSpecified;
            }
            set {
                this.fileIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftCardId {
            get {
                return this.giftCardIdField;
            }
            set {
                this.giftCardIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftCardIdSpecified {
            get {
                return this.giftCardIdFieldSpecified;
            }
            set {
                this.giftCardIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftListId {
            get {
                return this.giftListIdField;
            }
            set {
                this.giftListIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftListIdSpecified {
            get {
                return this.giftListIdFieldSpecified;
            }
            set {
                this.giftListIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public GiftListMemberDTO[] GiftListMembers {
            get {
                return this.giftListMembersField;
            }
            set {
                this.giftListMembersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftListTypeId {
            get {
                return this.giftListTypeIdField;
            }
            set {
                this.giftListTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftListTypeIdSpecified {
            get {
                return this.giftListTypeIdFieldSpecified;
            }
            set {
                this.giftListTypeIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Gifted {
            get {
                return this.giftedField;
            }
            set {
                this.giftedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsPublic {
            get {
                return this.isPublicField;
            }
            set {
                this.isPublicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPublicSpecified {
            get {
                return this.isPublicFieldSpecified;
            }
            set {
                this.isPublicFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProfileSystemUserAddressName {
            get {
                return this.profileSystemUserAddressNameField;
            }
            set {
                this.profileSystemUserAddressNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProfileSystemUserId {
            get {
                return this.profileSystemUserIdField;
            }
            set {
                this.profileSystemUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UrlFolder {
            get {
                return this.urlFolderField;
            }
            set {
                this.urlFolderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contract" +
        "s")]
    public partial class GiftListMemberDTO {
        
        private System.Nullable<int> giftListMemberIdField;
        
        private bool giftListMemberIdFieldSpecified;
        
        private System.Nullable<int> giftListIdField;
        
        private bool giftListIdFieldSpecified;
        
        private System.Nullable<int> clientIdField;
        
        private bool clientIdFieldSpecified;
        
        private string titleField;
        
        private string nameField;
        
        private string surnameField;
        
        private string mailField;
        
        private string text1Field;
        
        private string text2Field;
        
        private System.Nullable<bool> isAdminField;
        
        private bool isAdminFieldSpecified;
        
        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private string profileSystemUserIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftListMemberId {
            get {
                return this.giftListMemberIdField;
            }
            set {
                this.giftListMemberIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftListMemberIdSpecified {
            get {
                return this.giftListMemberIdFieldSpecified;
            }
            set {
                this.giftListMemberIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftListId {
            get {
                return this.giftListIdField;
            }
            set {
                this.giftListIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftListIdSpecified {
            get {
                return this.giftListIdFieldSpecified;
            }
            set {
                this.giftListIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientIdSpecified {
            get {
                return this.clientIdFieldSpecified;
            }
            set {
                this.clientIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Text1 {
            get {
                return this.text1Field;
            }
            set {
                this.text1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Text2 {
            get {
                return this.text2Field;
            }
            set {
                this.text2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsAdmin {
            get {
                return this.isAdminField;
            }
            set {
                this.isAdminField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAdminSpecified {
            get {
                return this.isAdminFieldSpecified;
            }
            set {
                this.isAdminFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProfileSystemUserId {
            get {
                return this.profileSystemUserIdField;
            }
            set {
                this.profileSystemUserIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contract" +
        "s")]
    public partial class GiftCardTransactionItemDTO {
        
        private System.Nullable<int> orderIdField;
        
        private bool orderIdFieldSpecified;
        
        private string redemptionCodeField;
        
        private System.Nullable<int> stockKeepingUnitIdField;
        
        private bool stockKeepingUnitIdFieldSpecified;
        
        private TransactionAction transactionActionField;
        
        private bool transactionActionFieldSpecified;
        
        private bool transactionConfirmedField;
        
        private bool transactionConfirmedFieldSpecified;
        
        private System.Nullable<decimal> valueField;
        
        private bool valueFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RedemptionCode {
            get {
                return this.redemptionCodeField;
            }
            set {
                this.redemptionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> StockKeepingUnitId {
            get {
                return this.stockKeepingUnitIdField;
            }
            set {
                this.stockKeepingUnitIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StockKeepingUnitIdSpecified {
            get {
                return this.stockKeepingUnitIdFieldSpecified;
            }
            set {
                this.stockKeepingUnitIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TransactionAction TransactionAction {
            get {
                return this.transactionActionField;
            }
            set {
                this.transactionActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransactionActionSpecified {
            get {
                return this.transactionActionFieldSpecified;
            }
            set {
                this.transactionActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool TransactionConfirmed {
            get {
                return this.transactionConfirmedField;
            }
            set {
                this.transactionConfirmedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransactionConfirmedSpecified {
            get {
                return this.transactionConfirmedFieldSpecified;
            }
            set {
                this.transactionConfirmedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return this.valueFieldSpecified;
            }
            set {
                this.valueFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contract" +
        "s")]
    public partial class GiftCardDTO {
        
        private System.Nullable<System.DateTime> emissionDateField;
        
        private bool emissionDateFieldSpecified;
        
        private System.Nullable<System.DateTime> expiringDateField;
        
        private bool expiringDateFieldSpecified;
        
        private decimal fundsField;
        
        private bool fundsFieldSpecified;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private bool multipleCreditsField;
        
        private bool multipleCreditsFieldSpecified;
        
        private bool multipleRedemptionsField;
        
        private bool multipleRedemptionsFieldSpecified;
        
        private string ownerIdField;
        
        private string redeptionCodeField;
        
        private bool restrictedToOwnerField;
        
        private bool restrictedToOwnerFieldSpecified;
        
        private System.Nullable<short> statusIdField;
        
        private bool statusIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> EmissionDate {
            get {
                return this.emissionDateField;
            }
            set {
                this.emissionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmissionDateSpecified {
            get {
                return this.emissionDateFieldSpecified;
            }
            set {
                this.emissionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ExpiringDate {
            get {
                return this.expiringDateField;
            }
            set {
                this.expiringDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiringDateSpecified {
            get {
                return this.expiringDateFieldSpecified;
            }
            set {
                this.expiringDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Funds {
            get {
                return this.fundsField;
            }
            set {
                this.fundsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FundsSpecified {
            get {
                return this.fundsFieldSpecified;
            }
            set {
                this.fundsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool MultipleCredits {
            get {
                return this.multipleCreditsField;
            }
            set {
                this.multipleCreditsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultipleCreditsSpecified {
            get {
                return this.multipleCreditsFieldSpecified;
            }
            set {
                this.multipleCreditsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool MultipleRedemptions {
            get {
                return this.multipleRedemptionsField;
            }
            set {
                this.multipleRedemptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultipleRedemptionsSpecified {
            get {
                return this.multipleRedemptionsFieldSpecified;
            }
            set {
                this.multipleRedemptionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RedeptionCode {
            get {
                return this.redeptionCodeField;
            }
            set {
                this.redeptionCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool RestrictedToOwner {
            get {
                return this.restrictedToOwnerField;
            }
            set {
                this.restrictedToOwnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestrictedToOwnerSpecified {
            get {
                return this.restrictedToOwnerFieldSpecified;
            }
            set {
                this.restrictedToOwnerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> StatusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusIdSpecified {
            get {
                return this.statusIdFieldSpecified;
            }
            set {
                this.statusIdFieldSpecified = value;
            }
        }
    }
}
