namespace BriveVan.Vtex_Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IntegrationDTO", Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts")]
    [System.SerializableAttribute()]
    public class IntegrationDTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AbacosDecryptKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AbacosKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AbacosWebServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoIntegrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BrandIdDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CategoryIdDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CheckoutVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisableUtmCampaignOnMultiStoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EspecificationSkuOnUniqueProductField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IVDecryptKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreBrandForExistingProductsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreCategoryForExistingProductsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreNameForExistingProductsAndSkusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegrateDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegrateDiscountOnItemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegrateEANField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegrateEspecificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegrateGiftListOnOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegrateKitComponentOnOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegratePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntegrateTelemarketingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IntegrationWarehouseDTO[] IntegrationWarehouseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LogSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LogXmlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] PaymentIdWithoutTaxesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VtexDecryptKeyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AbacosDecryptKey {
            get {
                return this.AbacosDecryptKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.AbacosDecryptKeyField, value) != true)) {
                    this.AbacosDecryptKeyField = value;
                    this.RaisePropertyChanged("AbacosDecryptKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AbacosKey {
            get {
                return this.AbacosKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.AbacosKeyField, value) != true)) {
                    this.AbacosKeyField = value;
                    this.RaisePropertyChanged("AbacosKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AbacosWebService {
            get {
                return this.AbacosWebServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.AbacosWebServiceField, value) != true)) {
                    this.AbacosWebServiceField = value;
                    this.RaisePropertyChanged("AbacosWebService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoIntegration {
            get {
                return this.AutoIntegrationField;
            }
            set {
                if ((this.AutoIntegrationField.Equals(value) != true)) {
                    this.AutoIntegrationField = value;
                    this.RaisePropertyChanged("AutoIntegration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrandIdDefault {
            get {
                return this.BrandIdDefaultField;
            }
            set {
                if ((this.BrandIdDefaultField.Equals(value) != true)) {
                    this.BrandIdDefaultField = value;
                    this.RaisePropertyChanged("BrandIdDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CategoryIdDefault {
            get {
                return this.CategoryIdDefaultField;
            }
            set {
                if ((this.CategoryIdDefaultField.Equals(value) != true)) {
                    this.CategoryIdDefaultField = value;
                    this.RaisePropertyChanged("CategoryIdDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CheckoutVersion {
            get {
                return this.CheckoutVersionField;
            }
            set {
                if ((this.CheckoutVersionField.Equals(value) != true)) {
                    this.CheckoutVersionField = value;
                    this.RaisePropertyChanged("CheckoutVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientNameField, value) != true)) {
                    this.ClientNameField = value;
                    this.RaisePropertyChanged("ClientName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisableUtmCampaignOnMultiStore {
            get {
                return this.DisableUtmCampaignOnMultiStoreField;
            }
            set {
                if ((this.DisableUtmCampaignOnMultiStoreField.Equals(value) != true)) {
                    this.DisableUtmCampaignOnMultiStoreField = value;
                    this.RaisePropertyChanged("DisableUtmCampaignOnMultiStore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EspecificationSkuOnUniqueProduct {
            get {
                return this.EspecificationSkuOnUniqueProductField;
            }
            set {
                if ((this.EspecificationSkuOnUniqueProductField.Equals(value) != true)) {
                    this.EspecificationSkuOnUniqueProductField = value;
                    this.RaisePropertyChanged("EspecificationSkuOnUniqueProduct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IVDecryptKey {
            get {
                return this.IVDecryptKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.IVDecryptKeyField, value) != true)) {
                    this.IVDecryptKeyField = value;
                    this.RaisePropertyChanged("IVDecryptKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreBrandForExistingProducts {
            get {
                return this.IgnoreBrandForExistingProductsField;
            }
            set {
                if ((this.IgnoreBrandForExistingProductsField.Equals(value) != true)) {
                    this.IgnoreBrandForExistingProductsField = value;
                    this.RaisePropertyChanged("IgnoreBrandForExistingProducts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreCategoryForExistingProducts {
            get {
                return this.IgnoreCategoryForExistingProductsField;
            }
            set {
                if ((this.IgnoreCategoryForExistingProductsField.Equals(value) != true)) {
                    this.IgnoreCategoryForExistingProductsField = value;
                    this.RaisePropertyChanged("IgnoreCategoryForExistingProducts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreNameForExistingProductsAndSkus {
            get {
                return this.IgnoreNameForExistingProductsAndSkusField;
            }
            set {
                if ((this.IgnoreNameForExistingProductsAndSkusField.Equals(value) != true)) {
                    this.IgnoreNameForExistingProductsAndSkusField = value;
                    this.RaisePropertyChanged("IgnoreNameForExistingProductsAndSkus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrateDescription {
            get {
                return this.IntegrateDescriptionField;
            }
            set {
                if ((this.IntegrateDescriptionField.Equals(value) != true)) {
                    this.IntegrateDescriptionField = value;
                    this.RaisePropertyChanged("IntegrateDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrateDiscountOnItem {
            get {
                return this.IntegrateDiscountOnItemField;
            }
            set {
                if ((this.IntegrateDiscountOnItemField.Equals(value) != true)) {
                    this.IntegrateDiscountOnItemField = value;
                    this.RaisePropertyChanged("IntegrateDiscountOnItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrateEAN {
            get {
                return this.IntegrateEANField;
            }
            set {
                if ((this.IntegrateEANField.Equals(value) != true)) {
                    this.IntegrateEANField = value;
                    this.RaisePropertyChanged("IntegrateEAN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrateEspecification {
            get {
                return this.IntegrateEspecificationField;
            }
            set {
                if ((this.IntegrateEspecificationField.Equals(value) != true)) {
                    this.IntegrateEspecificationField = value;
                    this.RaisePropertyChanged("IntegrateEspecification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrateGiftListOnOrder {
            get {
                return this.IntegrateGiftListOnOrderField;
            }
            set {
                if ((this.IntegrateGiftListOnOrderField.Equals(value) != true)) {
                    this.IntegrateGiftListOnOrderField = value;
                    this.RaisePropertyChanged("IntegrateGiftListOnOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrateKitComponentOnOrder {
            get {
                return this.IntegrateKitComponentOnOrderField;
            }
            set {
                if ((this.IntegrateKitComponentOnOrderField.Equals(value) != true)) {
                    this.IntegrateKitComponentOnOrderField = value;
                    this.RaisePropertyChanged("IntegrateKitComponentOnOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegratePrice {
            get {
                return this.IntegratePriceField;
            }
            set {
                if ((this.IntegratePriceField.Equals(value) != true)) {
                    this.IntegratePriceField = value;
                    this.RaisePropertyChanged("IntegratePrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrateTelemarketing {
            get {
                return this.IntegrateTelemarketingField;
            }
            set {
                if ((this.IntegrateTelemarketingField.Equals(value) != true)) {
                    this.IntegrateTelemarketingField = value;
                    this.RaisePropertyChanged("IntegrateTelemarketing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IntegrationWarehouseDTO[] IntegrationWarehouse {
            get {
                return this.IntegrationWarehouseField;
            }
            set {
                if ((object.ReferenceEquals(this.IntegrationWarehouseField, value) != true)) {
                    this.IntegrationWarehouseField = value;
                    this.RaisePropertyChanged("IntegrationWarehouse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogSuccess {
            get {
                return this.LogSuccessField;
            }
            set {
                if ((this.LogSuccessField.Equals(value) != true)) {
                    this.LogSuccessField = value;
                    this.RaisePropertyChanged("LogSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogXml {
            get {
                return this.LogXmlField;
            }
            set {
                if ((this.LogXmlField.Equals(value) != true)) {
                    this.LogXmlField = value;
                    this.RaisePropertyChanged("LogXml");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderStatus {
            get {
                return this.OrderStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderStatusField, value) != true)) {
                    this.OrderStatusField = value;
                    this.RaisePropertyChanged("OrderStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] PaymentIdWithoutTaxes {
            get {
                return this.PaymentIdWithoutTaxesField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentIdWithoutTaxesField, value) != true)) {
                    this.PaymentIdWithoutTaxesField = value;
                    this.RaisePropertyChanged("PaymentIdWithoutTaxes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VtexDecryptKey {
            get {
                return this.VtexDecryptKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.VtexDecryptKeyField, value) != true)) {
                    this.VtexDecryptKeyField = value;
                    this.RaisePropertyChanged("VtexDecryptKey");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IntegrationWarehouseDTO", Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.C" +
        "ontracts")]
    [System.SerializableAttribute()]
    public class IntegrationWarehouseDTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdIntegrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdWarehouseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarehouseAbacosKeyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdIntegration {
            get {
                return this.IdIntegrationField;
            }
            set {
                if ((this.IdIntegrationField.Equals(value) != true)) {
                    this.IdIntegrationField = value;
                    this.RaisePropertyChanged("IdIntegration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdWarehouse {
            get {
                return this.IdWarehouseField;
            }
            set {
                if ((this.IdWarehouseField.Equals(value) != true)) {
                    this.IdWarehouseField = value;
                    this.RaisePropertyChanged("IdWarehouse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseAbacosKey {
            get {
                return this.WarehouseAbacosKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.WarehouseAbacosKeyField, value) != true)) {
                    this.WarehouseAbacosKeyField = value;
                    this.RaisePropertyChanged("WarehouseAbacosKey");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDTO", Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.C" +
        "ontracts")]
    [System.SerializableAttribute()]
    public class OrderDTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BriveVan.Vtex_Service.AddressOrderDTO AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AffiliateIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CampaignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BriveVan.Vtex_Service.ClientDTO ClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ClientIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CouponField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO[] GiftListStockKeepingUnitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdV3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsGiftListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMultiStoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BriveVan.Vtex_Service.OrderDiscountDTO[] ListOrderDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MediaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BriveVan.Vtex_Service.OrderDeliveryDTO[] OrderDeliveriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BriveVan.Vtex_Service.OrderInvoiceDTO[] OrderInvoicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BriveVan.Vtex_Service.OrderPaymentDTO[] OrderPaymentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PurchaseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTimeOffset> PurchaseDateUtcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StoreIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoreNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TelemarketingIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelemarketingLoginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelemarketingObservationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelemarketingStoreLocatorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelemarketingStoreLocatorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> _CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> _CostFinalField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BriveVan.Vtex_Service.AddressOrderDTO Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AffiliateId {
            get {
                return this.AffiliateIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AffiliateIdField, value) != true)) {
                    this.AffiliateIdField = value;
                    this.RaisePropertyChanged("AffiliateId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Campaign {
            get {
                return this.CampaignField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignField, value) != true)) {
                    this.CampaignField = value;
                    this.RaisePropertyChanged("Campaign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BriveVan.Vtex_Service.ClientDTO Client {
            get {
                return this.ClientField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientField, value) != true)) {
                    this.ClientField = value;
                    this.RaisePropertyChanged("Client");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientIP {
            get {
                return this.ClientIPField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientIPField, value) != true)) {
                    this.ClientIPField = value;
                    this.RaisePropertyChanged("ClientIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ClientId {
            get {
                return this.ClientIdField;
            }
            set {
                if ((this.ClientIdField.Equals(value) != true)) {
                    this.ClientIdField = value;
                    this.RaisePropertyChanged("ClientId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Coupon {
            get {
                return this.CouponField;
            }
            set {
                if ((object.ReferenceEquals(this.CouponField, value) != true)) {
                    this.CouponField = value;
                    this.RaisePropertyChanged("Coupon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO[] GiftListStockKeepingUnits {
            get {
                return this.GiftListStockKeepingUnitsField;
            }
            set {
                if ((object.ReferenceEquals(this.GiftListStockKeepingUnitsField, value) != true)) {
                    this.GiftListStockKeepingUnitsField = value;
                    this.RaisePropertyChanged("GiftListStockKeepingUnits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdV3 {
            get {
                return this.IdV3Field;
            }
            set {
                if ((object.ReferenceEquals(this.IdV3Field, value) != true)) {
                    this.IdV3Field = value;
                    this.RaisePropertyChanged("IdV3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGiftList {
            get {
                return this.IsGiftListField;
            }
            set {
                if ((this.IsGiftListField.Equals(value) != true)) {
                    this.IsGiftListField = value;
                    this.RaisePropertyChanged("IsGiftList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMultiStore {
            get {
                return this.IsMultiStoreField;
            }
            set {
                if ((this.IsMultiStoreField.Equals(value) != true)) {
                    this.IsMultiStoreField = value;
                    this.RaisePropertyChanged("IsMultiStore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Keywords {
            get {
                return this.KeywordsField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsField, value) != true)) {
                    this.KeywordsField = value;
                    this.RaisePropertyChanged("Keywords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BriveVan.Vtex_Service.OrderDiscountDTO[] ListOrderDiscount {
            get {
                return this.ListOrderDiscountField;
            }
            set {
                if ((object.ReferenceEquals(this.ListOrderDiscountField, value) != true)) {
                    this.ListOrderDiscountField = value;
                    this.RaisePropertyChanged("ListOrderDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Media {
            get {
                return this.MediaField;
            }
            set {
                if ((object.ReferenceEquals(this.MediaField, value) != true)) {
                    this.MediaField = value;
                    this.RaisePropertyChanged("Media");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BriveVan.Vtex_Service.OrderDeliveryDTO[] OrderDeliveries {
            get {
                return this.OrderDeliveriesField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderDeliveriesField, value) != true)) {
                    this.OrderDeliveriesField = value;
                    this.RaisePropertyChanged("OrderDeliveries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BriveVan.Vtex_Service.OrderInvoiceDTO[] OrderInvoices {
            get {
                return this.OrderInvoicesField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderInvoicesField, value) != true)) {
                    this.OrderInvoicesField = value;
                    this.RaisePropertyChanged("OrderInvoices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BriveVan.Vtex_Service.OrderPaymentDTO[] OrderPayments {
            get {
                return this.OrderPaymentsField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderPaymentsField, value) != true)) {
                    this.OrderPaymentsField = value;
                    this.RaisePropertyChanged("OrderPayments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PurchaseDate {
            get {
                return this.PurchaseDateField;
            }
            set {
                if ((this.PurchaseDateField.Equals(value) != true)) {
                    this.PurchaseDateField = value;
                    this.RaisePropertyChanged("PurchaseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTimeOffset> PurchaseDateUtc {
            get {
                return this.PurchaseDateUtcField;
            }
            set {
                if ((this.PurchaseDateUtcField.Equals(value) != true)) {
                    this.PurchaseDateUtcField = value;
                    this.RaisePropertyChanged("PurchaseDateUtc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StoreId {
            get {
                return this.StoreIdField;
            }
            set {
                if ((this.StoreIdField.Equals(value) != true)) {
                    this.StoreIdField = value;
                    this.RaisePropertyChanged("StoreId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StoreName {
            get {
                return this.StoreNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StoreNameField, value) != true)) {
                    this.StoreNameField = value;
                    this.RaisePropertyChanged("StoreName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Tax {
            get {
                return this.TaxField;
            }
            set {
                if ((this.TaxField.Equals(value) != true)) {
                    this.TaxField = value;
                    this.RaisePropertyChanged("Tax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TelemarketingId {
            get {
                return this.TelemarketingIdField;
            }
            set {
                if ((this.TelemarketingIdField.Equals(value) != true)) {
                    this.TelemarketingIdField = value;
                    this.RaisePropertyChanged("TelemarketingId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelemarketingLogin {
            get {
                return this.TelemarketingLoginField;
            }
            set {
                if ((object.ReferenceEquals(this.TelemarketingLoginField, value) != true)) {
                    this.TelemarketingLoginField = value;
                    this.RaisePropertyChanged("TelemarketingLogin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelemarketingObservation {
            get {
                return this.TelemarketingObservationField;
            }
            set {
                if ((object.ReferenceEquals(this.TelemarketingObservationField, value) != true)) {
                    this.TelemarketingObservationField = value;
                    this.RaisePropertyChanged("TelemarketingObservation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelemarketingStoreLocatorCode {
            get {
                return this.TelemarketingStoreLocatorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TelemarketingStoreLocatorCodeField, value) != true)) {
                    this.TelemarketingStoreLocatorCodeField = value;
                    this.RaisePropertyChanged("TelemarketingStoreLocatorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelemarketingStoreLocatorName {
            get {
                return this.TelemarketingStoreLocatorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TelemarketingStoreLocatorNameField, value) != true)) {
                    this.TelemarketingStoreLocatorNameField = value;
                    this.RaisePropertyChanged("TelemarketingStoreLocatorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _Cost {
            get {
                return this._CostField;
            }
            set {
                if ((this._CostField.Equals(value) != true)) {
                    this._CostField = value;
                    this.RaisePropertyChanged("_Cost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _CostFinal {
            get {
                return this._CostFinalField;
            }
            set {
                if ((this._CostFinalField.Equals(value) != true)) {
                    this._CostFinalField = value;
                    this.RaisePropertyChanged("_CostFinal");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
