namespace BriveVan.Vtex_Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceClient : System.ServiceModel.ClientBase<BriveVan.Vtex_Service.IService>, BriveVan.Vtex_Service.IService {
        
        public ServiceClient() {
        }
        
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void WareHouseIStockableUpdate(int IdEstoque, int IdSku, int Quantidade, System.DateTime dateOfAvailability) {
            base.Channel.WareHouseIStockableUpdate(IdEstoque, IdSku, Quantidade, dateOfAvailability);
        }
        
        public System.Threading.Tasks.Task WareHouseIStockableUpdateAsync(int IdEstoque, int IdSku, int Quantidade, System.DateTime dateOfAvailability) {
            return base.Channel.WareHouseIStockableUpdateAsync(IdEstoque, IdSku, Quantidade, dateOfAvailability);
        }
        
        public void WareHouseIStockableUpdateV3(string wareHouseId, int itemId, int availableQuantity, System.DateTime dateOfAvailability) {
            base.Channel.WareHouseIStockableUpdateV3(wareHouseId, itemId, availableQuantity, dateOfAvailability);
        }
        
        public System.Threading.Tasks.Task WareHouseIStockableUpdateV3Async(string wareHouseId, int itemId, int availableQuantity, System.DateTime dateOfAvailability) {
            return base.Channel.WareHouseIStockableUpdateV3Async(wareHouseId, itemId, availableQuantity, dateOfAvailability);
        }
        
        public BriveVan.Vtex_Service.WareHouseIStockableDTO WareHouseIStockableGetByStockKeepingUnit(int WareHouseId, int SkuId) {
            return base.Channel.WareHouseIStockableGetByStockKeepingUnit(WareHouseId, SkuId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.WareHouseIStockableDTO> WareHouseIStockableGetByStockKeepingUnitAsync(int WareHouseId, int SkuId) {
            return base.Channel.WareHouseIStockableGetByStockKeepingUnitAsync(WareHouseId, SkuId);
        }
        
        public BriveVan.Vtex_Service.WareHouseIStockableDTO[] WareHouseIStockableGetByStockKeepingUnitV3(int SkuId) {
            return base.Channel.WareHouseIStockableGetByStockKeepingUnitV3(SkuId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.WareHouseIStockableDTO[]> WareHouseIStockableGetByStockKeepingUnitV3Async(int SkuId) {
            return base.Channel.WareHouseIStockableGetByStockKeepingUnitV3Async(SkuId);
        }
        
        public BriveVan.Vtex_Service.NewsletterDTO[] NewsletterGetAllByDate(System.DateTime BeginDate, System.DateTime EndDate) {
            return base.Channel.NewsletterGetAllByDate(BeginDate, EndDate);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.NewsletterDTO[]> NewsletterGetAllByDateAsync(System.DateTime BeginDate, System.DateTime EndDate) {
            return base.Channel.NewsletterGetAllByDateAsync(BeginDate, EndDate);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO StockKeepingUnitInsertUpdate(BriveVan.Vtex_Service.StockKeepingUnitDTO stockKeepingUnitVO) {
            return base.Channel.StockKeepingUnitInsertUpdate(stockKeepingUnitVO);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO> StockKeepingUnitInsertUpdateAsync(BriveVan.Vtex_Service.StockKeepingUnitDTO stockKeepingUnitVO) {
            return base.Channel.StockKeepingUnitInsertUpdateAsync(stockKeepingUnitVO);
        }
        
        public void StockKeepingUnitPriceUpdate(int stockKeepintUnitId, decimal price, decimal listPrice, decimal costPrice) {
            base.Channel.StockKeepingUnitPriceUpdate(stockKeepintUnitId, price, listPrice, costPrice);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitPriceUpdateAsync(int stockKeepintUnitId, decimal price, decimal listPrice, decimal costPrice) {
            return base.Channel.StockKeepingUnitPriceUpdateAsync(stockKeepintUnitId, price, listPrice, costPrice);
        }
        
        public void StockKeepingUnitPriceUpdateByRefId(string stockKeepintUnitRefId, decimal price, decimal listPrice, decimal costPrice) {
            base.Channel.StockKeepingUnitPriceUpdateByRefId(stockKeepintUnitRefId, price, listPrice, costPrice);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitPriceUpdateByRefIdAsync(string stockKeepintUnitRefId, decimal price, decimal listPrice, decimal costPrice) {
            return base.Channel.StockKeepingUnitPriceUpdateByRefIdAsync(stockKeepintUnitRefId, price, listPrice, costPrice);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO StockKeepingUnitGet(int id) {
            return base.Channel.StockKeepingUnitGet(id);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO> StockKeepingUnitGetAsync(int id) {
            return base.Channel.StockKeepingUnitGetAsync(id);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO[] StockKeepingUnitGetByManufacturerCode(string manufacturer) {
            return base.Channel.StockKeepingUnitGetByManufacturerCode(manufacturer);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO[]> StockKeepingUnitGetByManufacturerCodeAsync(string manufacturer) {
            return base.Channel.StockKeepingUnitGetByManufacturerCodeAsync(manufacturer);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO StockKeepingUnitGetByRefId(string refId) {
            return base.Channel.StockKeepingUnitGetByRefId(refId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO> StockKeepingUnitGetByRefIdAsync(string refId) {
            return base.Channel.StockKeepingUnitGetByRefIdAsync(refId);
        }
        
        public BriveVan.Vtex_Service.ProductDTO ProductInsertUpdate(BriveVan.Vtex_Service.ProductDTO productVO) {
            return base.Channel.ProductInsertUpdate(productVO);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ProductDTO> ProductInsertUpdateAsync(BriveVan.Vtex_Service.ProductDTO productVO) {
            return base.Channel.ProductInsertUpdateAsync(productVO);
        }
        
        public BriveVan.Vtex_Service.ProductDTO ProductGet(int idProduct) {
            return base.Channel.ProductGet(idProduct);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ProductDTO> ProductGetAsync(int idProduct) {
            return base.Channel.ProductGetAsync(idProduct);
        }
        
        public BriveVan.Vtex_Service.ProductDTO ProductGetByRefId(string refId) {
            return base.Channel.ProductGetByRefId(refId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ProductDTO> ProductGetByRefIdAsync(string refId) {
            return base.Channel.ProductGetByRefIdAsync(refId);
        }
        
        public int[] ProductGetSimilarCategory(int productId) {
            return base.Channel.ProductGetSimilarCategory(productId);
        }
        
        public System.Threading.Tasks.Task<int[]> ProductGetSimilarCategoryAsync(int productId) {
            return base.Channel.ProductGetSimilarCategoryAsync(productId);
        }
        
        public BriveVan.Vtex_Service.ProductDTO[] ProductGetAllFromUpdatedDateAndId(System.DateTime dateUpdated, System.Nullable<int> productid, int topRows) {
            return base.Channel.ProductGetAllFromUpdatedDateAndId(dateUpdated, productid, topRows);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ProductDTO[]> ProductGetAllFromUpdatedDateAndIdAsync(System.DateTime dateUpdated, System.Nullable<int> productid, int topRows) {
            return base.Channel.ProductGetAllFromUpdatedDateAndIdAsync(dateUpdated, productid, topRows);
        }
        
        public void ProductActive(int idProduct) {
            base.Channel.ProductActive(idProduct);
        }
        
        public System.Threading.Tasks.Task ProductActiveAsync(int idProduct) {
            return base.Channel.ProductActiveAsync(idProduct);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitKitDTO[] StockKeepingUnitKitListByParent(int idSkuParent) {
            return base.Channel.StockKeepingUnitKitListByParent(idSkuParent);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitKitDTO[]> StockKeepingUnitKitListByParentAsync(int idSkuParent) {
            return base.Channel.StockKeepingUnitKitListByParentAsync(idSkuParent);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitKitDTO[] StockKeepingUnitKitListBySkuId(int idSku) {
            return base.Channel.StockKeepingUnitKitListBySkuId(idSku);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitKitDTO[]> StockKeepingUnitKitListBySkuIdAsync(int idSku) {
            return base.Channel.StockKeepingUnitKitListBySkuIdAsync(idSku);
        }
        
        public BriveVan.Vtex_Service.IntegrationDTO IntegrationSettings(string ClientName) {
            return base.Channel.IntegrationSettings(ClientName);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.IntegrationDTO> IntegrationSettingsAsync(string ClientName) {
            return base.Channel.IntegrationSettingsAsync(ClientName);
        }
        
        public void StockKeepingUnitKitDeleteByParent(int idSkuParent) {
            base.Channel.StockKeepingUnitKitDeleteByParent(idSkuParent);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitKitDeleteByParentAsync(int idSkuParent) {
            return base.Channel.StockKeepingUnitKitDeleteByParentAsync(idSkuParent);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BriveVan.Vtex_Service.StockKeepingUnitKitInsertUpdateResponse BriveVan.Vtex_Service.IService.StockKeepingUnitKitInsertUpdate(BriveVan.Vtex_Service.StockKeepingUnitKitInsertUpdateRequest request) {
            return base.Channel.StockKeepingUnitKitInsertUpdate(request);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitKitDTO StockKeepingUnitKitInsertUpdate(BriveVan.Vtex_Service.StockKeepingUnitKitDTO stockKeepingUnitKit, out System.Nullable<int> stockKeepingUnitKitId) {
            BriveVan.Vtex_Service.StockKeepingUnitKitInsertUpdateRequest inValue = new BriveVan.Vtex_Service.StockKeepingUnitKitInsertUpdateRequest();
            inValue.stockKeepingUnitKit = stockKeepingUnitKit;
            BriveVan.Vtex_Service.StockKeepingUnitKitInsertUpdateResponse retVal = ((BriveVan.Vtex_Service.IService)(this)).StockKeepingUnitKitInsertUpdate(inValue);
            stockKeepingUnitKitId = retVal.stockKeepingUnitKitId;
            return retVal.StockKeepingUnitKitInsertUpdateResult;
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitKitInsertUpdateResponse> StockKeepingUnitKitInsertUpdateAsync(BriveVan.Vtex_Service.StockKeepingUnitKitInsertUpdateRequest request) {
            return base.Channel.StockKeepingUnitKitInsertUpdateAsync(request);
        }
        
        public void StockKeepingUnitActive(int idStockKeepingUnit) {
            base.Channel.StockKeepingUnitActive(idStockKeepingUnit);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitActiveAsync(int idStockKeepingUnit) {
            return base.Channel.StockKeepingUnitActiveAsync(idStockKeepingUnit);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO[] StockKeepingUnitGetAllByProduct(int idProduct) {
            return base.Channel.StockKeepingUnitGetAllByProduct(idProduct);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO[]> StockKeepingUnitGetAllByProductAsync(int idProduct) {
            return base.Channel.StockKeepingUnitGetAllByProductAsync(idProduct);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO[] StockKeepingUnitGetAllFromUpdatedDate(System.DateTime dateUpdated) {
            return base.Channel.StockKeepingUnitGetAllFromUpdatedDate(dateUpdated);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO[]> StockKeepingUnitGetAllFromUpdatedDateAsync(System.DateTime dateUpdated) {
            return base.Channel.StockKeepingUnitGetAllFromUpdatedDateAsync(dateUpdated);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO[] StockKeepingUnitGetAllFromUpdatedDateAndId(System.DateTime dateUpdated, System.Nullable<int> startingStockKeepingUnitId, int topRows) {
            return base.Channel.StockKeepingUnitGetAllFromUpdatedDateAndId(dateUpdated, startingStockKeepingUnitId, topRows);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO[]> StockKeepingUnitGetAllFromUpdatedDateAndIdAsync(System.DateTime dateUpdated, System.Nullable<int> startingStockKeepingUnitId, int topRows) {
            return base.Channel.StockKeepingUnitGetAllFromUpdatedDateAndIdAsync(dateUpdated, startingStockKeepingUnitId, topRows);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitDTO StockKeepingUnitGetByEan(string EAN13) {
            return base.Channel.StockKeepingUnitGetByEan(EAN13);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitDTO> StockKeepingUnitGetByEanAsync(string EAN13) {
            return base.Channel.StockKeepingUnitGetByEanAsync(EAN13);
        }
        
        public BriveVan.Vtex_Service.OrderDTO OrderGet(int orderId) {
            return base.Channel.OrderGet(orderId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderDTO> OrderGetAsync(int orderId) {
            return base.Channel.OrderGetAsync(orderId);
        }
        
        public BriveVan.Vtex_Service.OrderDTO OrderGetV3(string orderId) {
            return base.Channel.OrderGetV3(orderId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderDTO> OrderGetV3Async(string orderId) {
            return base.Channel.OrderGetV3Async(orderId);
        }
        
        public BriveVan.Vtex_Service.OrderDTO[] OrderGetByClientCpf(string cpfCnpj) {
            return base.Channel.OrderGetByClientCpf(cpfCnpj);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderDTO[]> OrderGetByClientCpfAsync(string cpfCnpj) {
            return base.Channel.OrderGetByClientCpfAsync(cpfCnpj);
        }
        
        public BriveVan.Vtex_Service.OrderDTO[] OrderGetByStatus(string statusOrder) {
            return base.Channel.OrderGetByStatus(statusOrder);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderDTO[]> OrderGetByStatusAsync(string statusOrder) {
            return base.Channel.OrderGetByStatusAsync(statusOrder);
        }
        
        public BriveVan.Vtex_Service.OrderDTO[] OrderGetNext50FromIdV3(int sequence) {
            return base.Channel.OrderGetNext50FromIdV3(sequence);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderDTO[]> OrderGetNext50FromIdV3Async(int sequence) {
            return base.Channel.OrderGetNext50FromIdV3Async(sequence);
        }
        
        public BriveVan.Vtex_Service.OrderInteractionDTO[] OrderGetInteractions(int orderId) {
            return base.Channel.OrderGetInteractions(orderId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderInteractionDTO[]> OrderGetInteractionsAsync(int orderId) {
            return base.Channel.OrderGetInteractionsAsync(orderId);
        }
        
        public BriveVan.Vtex_Service.OrderDTO[] OrderGetByStatusByQuantity(string statusOrder, int quantity) {
            return base.Channel.OrderGetByStatusByQuantity(statusOrder, quantity);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderDTO[]> OrderGetByStatusByQuantityAsync(string statusOrder, int quantity) {
            return base.Channel.OrderGetByStatusByQuantityAsync(statusOrder, quantity);
        }
        
        public void OrderChangeStatus(int idOrder, string statusOrder) {
            base.Channel.OrderChangeStatus(idOrder, statusOrder);
        }
        
        public System.Threading.Tasks.Task OrderChangeStatusAsync(int idOrder, string statusOrder) {
            return base.Channel.OrderChangeStatusAsync(idOrder, statusOrder);
        }
        
        public BriveVan.Vtex_Service.OrderStatusDTO[] OrderStatusGetAll() {
            return base.Channel.OrderStatusGetAll();
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.OrderStatusDTO[]> OrderStatusGetAllAsync() {
            return base.Channel.OrderStatusGetAllAsync();
        }
        
        public BriveVan.Vtex_Service.PaymentDTO[] OrderPaymentGetAll() {
            return base.Channel.OrderPaymentGetAll();
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.PaymentDTO[]> OrderPaymentGetAllAsync() {
            return base.Channel.OrderPaymentGetAllAsync();
        }
        
        public void OrderChangeTrackingNumber(int idOrder, string trackingNumber) {
            base.Channel.OrderChangeTrackingNumber(idOrder, trackingNumber);
        }
        
        public System.Threading.Tasks.Task OrderChangeTrackingNumberAsync(int idOrder, string trackingNumber) {
            return base.Channel.OrderChangeTrackingNumberAsync(idOrder, trackingNumber);
        }
        
        public void OrderChangeTrackingNumberV3(int idOrder, string trackingNumber, string invoiceNumber) {
            base.Channel.OrderChangeTrackingNumberV3(idOrder, trackingNumber, invoiceNumber);
        }
        
        public System.Threading.Tasks.Task OrderChangeTrackingNumberV3Async(int idOrder, string trackingNumber, string invoiceNumber) {
            return base.Channel.OrderChangeTrackingNumberV3Async(idOrder, trackingNumber, invoiceNumber);
        }
        
        public BriveVan.Vtex_Service.ClientDTO ClientGet(int idClient) {
            return base.Channel.ClientGet(idClient);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ClientDTO> ClientGetAsync(int idClient) {
            return base.Channel.ClientGetAsync(idClient);
        }
        
        public BriveVan.Vtex_Service.ClientDTO ClientGetV3(string idClientV3) {
            return base.Channel.ClientGetV3(idClientV3);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ClientDTO> ClientGetV3Async(string idClientV3) {
            return base.Channel.ClientGetV3Async(idClientV3);
        }
        
        public BriveVan.Vtex_Service.ClientDTO ClientGetByCPF(string CpfCnpj) {
            return base.Channel.ClientGetByCPF(CpfCnpj);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ClientDTO> ClientGetByCPFAsync(string CpfCnpj) {
            return base.Channel.ClientGetByCPFAsync(CpfCnpj);
        }
        
        public BriveVan.Vtex_Service.ClientDTO ClientGetByEmailV3(string Email) {
            return base.Channel.ClientGetByEmailV3(Email);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ClientDTO> ClientGetByEmailV3Async(string Email) {
            return base.Channel.ClientGetByEmailV3Async(Email);
        }
        
        public BriveVan.Vtex_Service.ClientDTO ClientGetByGuidV3(string guid) {
            return base.Channel.ClientGetByGuidV3(guid);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ClientDTO> ClientGetByGuidV3Async(string guid) {
            return base.Channel.ClientGetByGuidV3Async(guid);
        }
        
        public BriveVan.Vtex_Service.ClientDTO[] ClientGetAllFromCreatedDateAndId(System.DateTime dateCreated, System.Nullable<int> startingClientId, int topRows) {
            return base.Channel.ClientGetAllFromCreatedDateAndId(dateCreated, startingClientId, topRows);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ClientDTO[]> ClientGetAllFromCreatedDateAndIdAsync(System.DateTime dateCreated, System.Nullable<int> startingClientId, int topRows) {
            return base.Channel.ClientGetAllFromCreatedDateAndIdAsync(dateCreated, startingClientId, topRows);
        }
        
        public BriveVan.Vtex_Service.ClientDTO ClientInsertUpdateV3(BriveVan.Vtex_Service.ClientDTO client) {
            return base.Channel.ClientInsertUpdateV3(client);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ClientDTO> ClientInsertUpdateV3Async(BriveVan.Vtex_Service.ClientDTO client) {
            return base.Channel.ClientInsertUpdateV3Async(client);
        }
        
        public BriveVan.Vtex_Service.FreightStockKeepingUnitDTO[] FreightCalculateV3(BriveVan.Vtex_Service.FreightStockKeepingUnitContextDTO[] freightSkuContext, string zipCode) {
            return base.Channel.FreightCalculateV3(freightSkuContext, zipCode);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.FreightStockKeepingUnitDTO[]> FreightCalculateV3Async(BriveVan.Vtex_Service.FreightStockKeepingUnitContextDTO[] freightSkuContext, string zipCode) {
            return base.Channel.FreightCalculateV3Async(freightSkuContext, zipCode);
        }
        
        public BriveVan.Vtex_Service.ZipCodeDTO ZipCodeGet(string zipCode) {
            return base.Channel.ZipCodeGet(zipCode);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ZipCodeDTO> ZipCodeGetAsync(string zipCode) {
            return base.Channel.ZipCodeGetAsync(zipCode);
        }
        
        public BriveVan.Vtex_Service.FreightDTO[] FreightGetAll() {
            return base.Channel.FreightGetAll();
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.FreightDTO[]> FreightGetAllAsync() {
            return base.Channel.FreightGetAllAsync();
        }
        
        public BriveVan.Vtex_Service.AddressDTO AddressByAddressClient(int addressClientId) {
            return base.Channel.AddressByAddressClient(addressClientId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.AddressDTO> AddressByAddressClientAsync(int addressClientId) {
            return base.Channel.AddressByAddressClientAsync(addressClientId);
        }
        
        public BriveVan.Vtex_Service.AddressDTO[] AddressGetByClientIdV3(string clientIdV3) {
            return base.Channel.AddressGetByClientIdV3(clientIdV3);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.AddressDTO[]> AddressGetByClientIdV3Async(string clientIdV3) {
            return base.Channel.AddressGetByClientIdV3Async(clientIdV3);
        }
        
        public BriveVan.Vtex_Service.AddressDTO2[] AddressGetByClientIdV2(string clientIdV2) {
            return base.Channel.AddressGetByClientIdV2(clientIdV2);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.AddressDTO2[]> AddressGetByClientIdV2Async(string clientIdV2) {
            return base.Channel.AddressGetByClientIdV2Async(clientIdV2);
        }
        
        public BriveVan.Vtex_Service.AddressDTO AddressInsertUpdateV3(BriveVan.Vtex_Service.AddressDTO address) {
            return base.Channel.AddressInsertUpdateV3(address);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.AddressDTO> AddressInsertUpdateV3Async(BriveVan.Vtex_Service.AddressDTO address) {
            return base.Channel.AddressInsertUpdateV3Async(address);
        }
        
        public BriveVan.Vtex_Service.ServiceDTO ServiceGet(int idService) {
            return base.Channel.ServiceGet(idService);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ServiceDTO> ServiceGetAsync(int idService) {
            return base.Channel.ServiceGetAsync(idService);
        }
        
        public BriveVan.Vtex_Service.ServicePriceDTO ServicePriceGet(int idServicePrice) {
            return base.Channel.ServicePriceGet(idServicePrice);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ServicePriceDTO> ServicePriceGetAsync(int idServicePrice) {
            return base.Channel.ServicePriceGetAsync(idServicePrice);
        }
        
        public BriveVan.Vtex_Service.ServicePriceDTO[] ServicePriceList(int idService) {
            return base.Channel.ServicePriceList(idService);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ServicePriceDTO[]> ServicePriceListAsync(int idService) {
            return base.Channel.ServicePriceListAsync(idService);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BriveVan.Vtex_Service.ServiceInsertUpdateResponse BriveVan.Vtex_Service.IService.ServiceInsertUpdate(BriveVan.Vtex_Service.ServiceInsertUpdateRequest request) {
            return base.Channel.ServiceInsertUpdate(request);
        }
        
        public BriveVan.Vtex_Service.ServiceDTO ServiceInsertUpdate(BriveVan.Vtex_Service.ServiceDTO service, out System.Nullable<int> serviceId) {
            BriveVan.Vtex_Service.ServiceInsertUpdateRequest inValue = new BriveVan.Vtex_Service.ServiceInsertUpdateRequest();
            inValue.service = service;
            BriveVan.Vtex_Service.ServiceInsertUpdateResponse retVal = ((BriveVan.Vtex_Service.IService)(this)).ServiceInsertUpdate(inValue);
            serviceId = retVal.serviceId;
            return retVal.ServiceInsertUpdateResult;
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ServiceInsertUpdateResponse> ServiceInsertUpdateAsync(BriveVan.Vtex_Service.ServiceInsertUpdateRequest request) {
            return base.Channel.ServiceInsertUpdateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BriveVan.Vtex_Service.ServicePriceInsertUpdateResponse BriveVan.Vtex_Service.IService.ServicePriceInsertUpdate(BriveVan.Vtex_Service.ServicePriceInsertUpdateRequest request) {
            return base.Channel.ServicePriceInsertUpdate(request);
        }
        
        public BriveVan.Vtex_Service.ServicePriceDTO ServicePriceInsertUpdate(BriveVan.Vtex_Service.ServicePriceDTO servicePrice, out System.Nullable<int> servicePriceId) {
            BriveVan.Vtex_Service.ServicePriceInsertUpdateRequest inValue = new BriveVan.Vtex_Service.ServicePriceInsertUpdateRequest();
            inValue.servicePrice = servicePrice;
            BriveVan.Vtex_Service.ServicePriceInsertUpdateResponse retVal = ((BriveVan.Vtex_Service.IService)(this)).ServicePriceInsertUpdate(inValue);
            servicePriceId = retVal.servicePriceId;
            return retVal.ServicePriceInsertUpdateResult;
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ServicePriceInsertUpdateResponse> ServicePriceInsertUpdateAsync(BriveVan.Vtex_Service.ServicePriceInsertUpdateRequest request) {
            return base.Channel.ServicePriceInsertUpdateAsync(request);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitServiceDTO StockKeepingUnitServiceGet(int idStockKeepingUnitService) {
            return base.Channel.StockKeepingUnitServiceGet(idStockKeepingUnitService);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitServiceDTO> StockKeepingUnitServiceGetAsync(int idStockKeepingUnitService) {
            return base.Channel.StockKeepingUnitServiceGetAsync(idStockKeepingUnitService);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitServiceDTO[] StockKeepingUnitServiceList(int idSku) {
            return base.Channel.StockKeepingUnitServiceList(idSku);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitServiceDTO[]> StockKeepingUnitServiceListAsync(int idSku) {
            return base.Channel.StockKeepingUnitServiceListAsync(idSku);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BriveVan.Vtex_Service.StockKeepingUnitServiceInsertUpdateResponse BriveVan.Vtex_Service.IService.StockKeepingUnitServiceInsertUpdate(BriveVan.Vtex_Service.StockKeepingUnitServiceInsertUpdateRequest request) {
            return base.Channel.StockKeepingUnitServiceInsertUpdate(request);
        }
        
        public BriveVan.Vtex_Service.StockKeepingUnitServiceDTO StockKeepingUnitServiceInsertUpdate(BriveVan.Vtex_Service.StockKeepingUnitServiceDTO stockKeepingUnitService, out System.Nullable<int> stockKeepingUnitServiceId) {
            BriveVan.Vtex_Service.StockKeepingUnitServiceInsertUpdateRequest inValue = new BriveVan.Vtex_Service.StockKeepingUnitServiceInsertUpdateRequest();
            inValue.stockKeepingUnitService = stockKeepingUnitService;
            BriveVan.Vtex_Service.StockKeepingUnitServiceInsertUpdateResponse retVal = ((BriveVan.Vtex_Service.IService)(this)).StockKeepingUnitServiceInsertUpdate(inValue);
            stockKeepingUnitServiceId = retVal.stockKeepingUnitServiceId;
            return retVal.StockKeepingUnitServiceInsertUpdateResult;
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StockKeepingUnitServiceInsertUpdateResponse> StockKeepingUnitServiceInsertUpdateAsync(BriveVan.Vtex_Service.StockKeepingUnitServiceInsertUpdateRequest request) {
            return base.Channel.StockKeepingUnitServiceInsertUpdateAsync(request);
        }
        
        public BriveVan.Vtex_Service.BrandDTO BrandGet(int idBrand) {
            return base.Channel.BrandGet(idBrand);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.BrandDTO> BrandGetAsync(int idBrand) {
            return base.Channel.BrandGetAsync(idBrand);
        }
        
        public BriveVan.Vtex_Service.BrandDTO BrandGetByName(string nameBrand) {
            return base.Channel.BrandGetByName(nameBrand);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.BrandDTO> BrandGetByNameAsync(string nameBrand) {
            return base.Channel.BrandGetByNameAsync(nameBrand);
        }
        
        public BriveVan.Vtex_Service.BrandDTO BrandInsertUpdate(BriveVan.Vtex_Service.BrandDTO brand) {
            return base.Channel.BrandInsertUpdate(brand);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.BrandDTO> BrandInsertUpdateAsync(BriveVan.Vtex_Service.BrandDTO brand) {
            return base.Channel.BrandInsertUpdateAsync(brand);
        }
        
        public BriveVan.Vtex_Service.CategoryDTO CategoryGet(int idCategory) {
            return base.Channel.CategoryGet(idCategory);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.CategoryDTO> CategoryGetAsync(int idCategory) {
            return base.Channel.CategoryGetAsync(idCategory);
        }
        
        public BriveVan.Vtex_Service.CategoryDTO CategoryGetByName(string nameCategory) {
            return base.Channel.CategoryGetByName(nameCategory);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.CategoryDTO> CategoryGetByNameAsync(string nameCategory) {
            return base.Channel.CategoryGetByNameAsync(nameCategory);
        }
        
        public BriveVan.Vtex_Service.CategoryDTO CategoryInsertUpdate(BriveVan.Vtex_Service.CategoryDTO category) {
            return base.Channel.CategoryInsertUpdate(category);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.CategoryDTO> CategoryInsertUpdateAsync(BriveVan.Vtex_Service.CategoryDTO category) {
            return base.Channel.CategoryInsertUpdateAsync(category);
        }
        
        public void ImageServiceCopyAllImagesFromSkuToSku(int stockKeepingUnitIdFrom, int stockKeepingUnitIdTo) {
            base.Channel.ImageServiceCopyAllImagesFromSkuToSku(stockKeepingUnitIdFrom, stockKeepingUnitIdTo);
        }
        
        public System.Threading.Tasks.Task ImageServiceCopyAllImagesFromSkuToSkuAsync(int stockKeepingUnitIdFrom, int stockKeepingUnitIdTo) {
            return base.Channel.ImageServiceCopyAllImagesFromSkuToSkuAsync(stockKeepingUnitIdFrom, stockKeepingUnitIdTo);
        }
        
        public void ImageServiceInsertUpdate(string urlImage, string imageName, int stockKeepingUnitId, System.Nullable<int> fileId) {
            base.Channel.ImageServiceInsertUpdate(urlImage, imageName, stockKeepingUnitId, fileId);
        }
        
        public System.Threading.Tasks.Task ImageServiceInsertUpdateAsync(string urlImage, string imageName, int stockKeepingUnitId, System.Nullable<int> fileId) {
            return base.Channel.ImageServiceInsertUpdateAsync(urlImage, imageName, stockKeepingUnitId, fileId);
        }
        
        public void ImageInsertUpdate(BriveVan.Vtex_Service.ImageDTO image) {
            base.Channel.ImageInsertUpdate(image);
        }
        
        public System.Threading.Tasks.Task ImageInsertUpdateAsync(BriveVan.Vtex_Service.ImageDTO image) {
            return base.Channel.ImageInsertUpdateAsync(image);
        }
        
        public BriveVan.Vtex_Service.ImageDTO[] ImageListByStockKeepingUnitId(int StockKeepingUnitId, System.Nullable<int> ArchiveTypeId) {
            return base.Channel.ImageListByStockKeepingUnitId(StockKeepingUnitId, ArchiveTypeId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.ImageDTO[]> ImageListByStockKeepingUnitIdAsync(int StockKeepingUnitId, System.Nullable<int> ArchiveTypeId) {
            return base.Channel.ImageListByStockKeepingUnitIdAsync(StockKeepingUnitId, ArchiveTypeId);
        }
        
        public void StockKeepingUnitImageRemove(int stockKeepingUnitId) {
            base.Channel.StockKeepingUnitImageRemove(stockKeepingUnitId);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitImageRemoveAsync(int stockKeepingUnitId) {
            return base.Channel.StockKeepingUnitImageRemoveAsync(stockKeepingUnitId);
        }
        
        public void StockKeepingUnitImageRemoveByName(string imageName) {
            base.Channel.StockKeepingUnitImageRemoveByName(imageName);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitImageRemoveByNameAsync(string imageName) {
            return base.Channel.StockKeepingUnitImageRemoveByNameAsync(imageName);
        }
        
        public BriveVan.Vtex_Service.FieldDTO[] StockKeepingUnitEspecificationListBySkuId(int skuId) {
            return base.Channel.StockKeepingUnitEspecificationListBySkuId(skuId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.FieldDTO[]> StockKeepingUnitEspecificationListBySkuIdAsync(int skuId) {
            return base.Channel.StockKeepingUnitEspecificationListBySkuIdAsync(skuId);
        }
        
        public BriveVan.Vtex_Service.FieldDTO[] ProductEspecificationListByProductId(int productId) {
            return base.Channel.ProductEspecificationListByProductId(productId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.FieldDTO[]> ProductEspecificationListByProductIdAsync(int productId) {
            return base.Channel.ProductEspecificationListByProductIdAsync(productId);
        }
        
        public void StockKeepingUnitComplementInsertUpdate(BriveVan.Vtex_Service.StockKeepingUnitComplementDTO objStockKeepingUnitComplementDTO) {
            base.Channel.StockKeepingUnitComplementInsertUpdate(objStockKeepingUnitComplementDTO);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitComplementInsertUpdateAsync(BriveVan.Vtex_Service.StockKeepingUnitComplementDTO objStockKeepingUnitComplementDTO) {
            return base.Channel.StockKeepingUnitComplementInsertUpdateAsync(objStockKeepingUnitComplementDTO);
        }
        
        public void ProductEspecificationInsert(int idProduct, string fieldName, string[] fieldValues) {
            base.Channel.ProductEspecificationInsert(idProduct, fieldName, fieldValues);
        }
        
        public System.Threading.Tasks.Task ProductEspecificationInsertAsync(int idProduct, string fieldName, string[] fieldValues) {
            return base.Channel.ProductEspecificationInsertAsync(idProduct, fieldName, fieldValues);
        }
        
        public void ProductEspecificationInsertByList(BriveVan.Vtex_Service.ProductFieldNameDTO[] listProductFieldName) {
            base.Channel.ProductEspecificationInsertByList(listProductFieldName);
        }
        
        public System.Threading.Tasks.Task ProductEspecificationInsertByListAsync(BriveVan.Vtex_Service.ProductFieldNameDTO[] listProductFieldName) {
            return base.Channel.ProductEspecificationInsertByListAsync(listProductFieldName);
        }
        
        public void ProductEspecificationInsertByFieldId(int idProduct, int fieldId, string[] fieldValues) {
            base.Channel.ProductEspecificationInsertByFieldId(idProduct, fieldId, fieldValues);
        }
        
        public System.Threading.Tasks.Task ProductEspecificationInsertByFieldIdAsync(int idProduct, int fieldId, string[] fieldValues) {
            return base.Channel.ProductEspecificationInsertByFieldIdAsync(idProduct, fieldId, fieldValues);
        }
        
        public void ProductEspecificationInsertByListFieldIds(BriveVan.Vtex_Service.ProductFieldIdDTO[] listStockKeepingUnitEspecificationFieldId) {
            base.Channel.ProductEspecificationInsertByListFieldIds(listStockKeepingUnitEspecificationFieldId);
        }
        
        public System.Threading.Tasks.Task ProductEspecificationInsertByListFieldIdsAsync(BriveVan.Vtex_Service.ProductFieldIdDTO[] listStockKeepingUnitEspecificationFieldId) {
            return base.Channel.ProductEspecificationInsertByListFieldIdsAsync(listStockKeepingUnitEspecificationFieldId);
        }
        
        public void ProductEspecificationTextInsertByFieldId(int idProduct, int fieldId, string Description) {
            base.Channel.ProductEspecificationTextInsertByFieldId(idProduct, fieldId, Description);
        }
        
        public System.Threading.Tasks.Task ProductEspecificationTextInsertByFieldIdAsync(int idProduct, int fieldId, string Description) {
            return base.Channel.ProductEspecificationTextInsertByFieldIdAsync(idProduct, fieldId, Description);
        }
        
        public void StockKeepingUnitEspecificationInsertByList(BriveVan.Vtex_Service.StockKeepingUnitFieldNameDTO[] listStockKeepingUnitName) {
            base.Channel.StockKeepingUnitEspecificationInsertByList(listStockKeepingUnitName);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitEspecificationInsertByListAsync(BriveVan.Vtex_Service.StockKeepingUnitFieldNameDTO[] listStockKeepingUnitName) {
            return base.Channel.StockKeepingUnitEspecificationInsertByListAsync(listStockKeepingUnitName);
        }
        
        public void StockKeepingUnitEspecificationInsert(int idSku, string fieldName, string[] fieldValues) {
            base.Channel.StockKeepingUnitEspecificationInsert(idSku, fieldName, fieldValues);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitEspecificationInsertAsync(int idSku, string fieldName, string[] fieldValues) {
            return base.Channel.StockKeepingUnitEspecificationInsertAsync(idSku, fieldName, fieldValues);
        }
        
        public void ProductSetSimilarCategory(int productId, int categoryId) {
            base.Channel.ProductSetSimilarCategory(productId, categoryId);
        }
        
        public System.Threading.Tasks.Task ProductSetSimilarCategoryAsync(int productId, int categoryId) {
            return base.Channel.ProductSetSimilarCategoryAsync(productId, categoryId);
        }
        
        public BriveVan.Vtex_Service.StoreDTO[] StoreList() {
            return base.Channel.StoreList();
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StoreDTO[]> StoreListAsync() {
            return base.Channel.StoreListAsync();
        }
        
        public BriveVan.Vtex_Service.StoreDTO StoreGet(int storeId) {
            return base.Channel.StoreGet(storeId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.StoreDTO> StoreGetAsync(int storeId) {
            return base.Channel.StoreGetAsync(storeId);
        }
        
        public void StockKeepingUnitEspecificationInsertByFieldId(int idSku, int fieldId, string[] fieldValues) {
            base.Channel.StockKeepingUnitEspecificationInsertByFieldId(idSku, fieldId, fieldValues);
        }
        
        public System.Threading.Tasks.Task StockKeepingUnitEspecificationInsertByFieldIdAsync(int idSku, int fieldId, string[] fieldValues) {
            return base.Channel.StockKeepingUnitEspecificationInsertByFieldIdAsync(idSku, fieldId, fieldValues);
        }
        
        public BriveVan.Vtex_Service.GiftCardDTO GiftCardInsertUpdate(BriveVan.Vtex_Service.GiftCardDTO giftcard) {
            return base.Channel.GiftCardInsertUpdate(giftcard);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftCardDTO> GiftCardInsertUpdateAsync(BriveVan.Vtex_Service.GiftCardDTO giftcard) {
            return base.Channel.GiftCardInsertUpdateAsync(giftcard);
        }
        
        public bool GiftCardTransactionItemInsert(BriveVan.Vtex_Service.GiftCardTransactionItemDTO giftCardTransactionItem) {
            return base.Channel.GiftCardTransactionItemInsert(giftCardTransactionItem);
        }
        
        public System.Threading.Tasks.Task<bool> GiftCardTransactionItemInsertAsync(BriveVan.Vtex_Service.GiftCardTransactionItemDTO giftCardTransactionItem) {
            return base.Channel.GiftCardTransactionItemInsertAsync(giftCardTransactionItem);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO GiftListGet(int idGiftList) {
            return base.Channel.GiftListGet(idGiftList);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO> GiftListGetAsync(int idGiftList) {
            return base.Channel.GiftListGetAsync(idGiftList);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetByClientEmail(string clientEmail) {
            return base.Channel.GiftListGetByClientEmail(clientEmail);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetByClientEmailAsync(string clientEmail) {
            return base.Channel.GiftListGetByClientEmailAsync(clientEmail);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetByClientCpf(string clientCpfCnpj) {
            return base.Channel.GiftListGetByClientCpf(clientCpfCnpj);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetByClientCpfAsync(string clientCpfCnpj) {
            return base.Channel.GiftListGetByClientCpfAsync(clientCpfCnpj);
        }
        
        public BriveVan.Vtex_Service.GiftListTypeDTO GiftListGetType(int giftListTypeId) {
            return base.Channel.GiftListGetType(giftListTypeId);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListTypeDTO> GiftListGetTypeAsync(int giftListTypeId) {
            return base.Channel.GiftListGetTypeAsync(giftListTypeId);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetByCreatedDate(System.DateTime createdDate) {
            return base.Channel.GiftListGetByCreatedDate(createdDate);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetByCreatedDateAsync(System.DateTime createdDate) {
            return base.Channel.GiftListGetByCreatedDateAsync(createdDate);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetAllFromCreatedDateAndId(System.DateTime createdDate, System.Nullable<int> startingGiftListId, int topRows) {
            return base.Channel.GiftListGetAllFromCreatedDateAndId(createdDate, startingGiftListId, topRows);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetAllFromCreatedDateAndIdAsync(System.DateTime createdDate, System.Nullable<int> startingGiftListId, int topRows) {
            return base.Channel.GiftListGetAllFromCreatedDateAndIdAsync(createdDate, startingGiftListId, topRows);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetAllBetweenEventDateIntervalAndId(System.DateTime eventDateBegin, System.DateTime eventDateEnd, System.Nullable<int> startingGiftListId, int topRows) {
            return base.Channel.GiftListGetAllBetweenEventDateIntervalAndId(eventDateBegin, eventDateEnd, startingGiftListId, topRows);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetAllBetweenEventDateIntervalAndIdAsync(System.DateTime eventDateBegin, System.DateTime eventDateEnd, System.Nullable<int> startingGiftListId, int topRows) {
            return base.Channel.GiftListGetAllBetweenEventDateIntervalAndIdAsync(eventDateBegin, eventDateEnd, startingGiftListId, topRows);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetByModifiedDate(System.DateTime modifiedDate) {
            return base.Channel.GiftListGetByModifiedDate(modifiedDate);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetByModifiedDateAsync(System.DateTime modifiedDate) {
            return base.Channel.GiftListGetByModifiedDateAsync(modifiedDate);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetAllFromModifiedDateAndId(System.DateTime modifiedDate, System.Nullable<int> startingGiftListId, int topRows) {
            return base.Channel.GiftListGetAllFromModifiedDateAndId(modifiedDate, startingGiftListId, topRows);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetAllFromModifiedDateAndIdAsync(System.DateTime modifiedDate, System.Nullable<int> startingGiftListId, int topRows) {
            return base.Channel.GiftListGetAllFromModifiedDateAndIdAsync(modifiedDate, startingGiftListId, topRows);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListGetByGifted(string gifted) {
            return base.Channel.GiftListGetByGifted(gifted);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListGetByGiftedAsync(string gifted) {
            return base.Channel.GiftListGetByGiftedAsync(gifted);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO GiftListInsertUpdate(BriveVan.Vtex_Service.GiftListDTO giftList) {
            return base.Channel.GiftListInsertUpdate(giftList);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO> GiftListInsertUpdateAsync(BriveVan.Vtex_Service.GiftListDTO giftList) {
            return base.Channel.GiftListInsertUpdateAsync(giftList);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListV2Filters(System.Nullable<int> giftListTypeId, System.Nullable<int> giftListId, System.Nullable<int> clientId, System.Nullable<System.DateTime> eventDateSince, System.Nullable<System.DateTime> eventDateUntil, System.Nullable<bool> isActive) {
            return base.Channel.GiftListV2Filters(giftListTypeId, giftListId, clientId, eventDateSince, eventDateUntil, isActive);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListV2FiltersAsync(System.Nullable<int> giftListTypeId, System.Nullable<int> giftListId, System.Nullable<int> clientId, System.Nullable<System.DateTime> eventDateSince, System.Nullable<System.DateTime> eventDateUntil, System.Nullable<bool> isActive) {
            return base.Channel.GiftListV2FiltersAsync(giftListTypeId, giftListId, clientId, eventDateSince, eventDateUntil, isActive);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListSearch(string clientName, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate) {
            return base.Channel.GiftListSearch(clientName, eventLocation, eventCity, eventDate);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListSearchAsync(string clientName, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate) {
            return base.Channel.GiftListSearchAsync(clientName, eventLocation, eventCity, eventDate);
        }
        
        public BriveVan.Vtex_Service.GiftListDTO[] GiftListSearchWithSurname(string clientName, string clientSurname, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate) {
            return base.Channel.GiftListSearchWithSurname(clientName, clientSurname, eventLocation, eventCity, eventDate);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListDTO[]> GiftListSearchWithSurnameAsync(string clientName, string clientSurname, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate) {
            return base.Channel.GiftListSearchWithSurnameAsync(clientName, clientSurname, eventLocation, eventCity, eventDate);
        }
        
        public BriveVan.Vtex_Service.GiftListMemberDTO[] GiftListMemberInsertUpdate(BriveVan.Vtex_Service.GiftListMemberDTO[] giftListMember) {
            return base.Channel.GiftListMemberInsertUpdate(giftListMember);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListMemberDTO[]> GiftListMemberInsertUpdateAsync(BriveVan.Vtex_Service.GiftListMemberDTO[] giftListMember) {
            return base.Channel.GiftListMemberInsertUpdateAsync(giftListMember);
        }
        
        public void GiftListMemberDelete(int GiftListMemberId, int GiftListId) {
            base.Channel.GiftListMemberDelete(GiftListMemberId, GiftListId);
        }
        
        public System.Threading.Tasks.Task GiftListMemberDeleteAsync(int GiftListMemberId, int GiftListId) {
            return base.Channel.GiftListMemberDeleteAsync(GiftListMemberId, GiftListId);
        }
        
        public BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO GiftListSkuInsert(BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO giftListSku) {
            return base.Channel.GiftListSkuInsert(giftListSku);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO> GiftListSkuInsertAsync(BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO giftListSku) {
            return base.Channel.GiftListSkuInsertAsync(giftListSku);
        }
        
        public BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO[] GiftListSkuGet(int idGiftList) {
            return base.Channel.GiftListSkuGet(idGiftList);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftListStockKeepingUnitDTO[]> GiftListSkuGetAsync(int idGiftList) {
            return base.Channel.GiftListSkuGetAsync(idGiftList);
        }
        
        public void GiftListSkuSetPurchased(int giftListId, int skuId, int Quantity, System.Nullable<int> orderId) {
            base.Channel.GiftListSkuSetPurchased(giftListId, skuId, Quantity, orderId);
        }
        
        public System.Threading.Tasks.Task GiftListSkuSetPurchasedAsync(int giftListId, int skuId, int Quantity, System.Nullable<int> orderId) {
            return base.Channel.GiftListSkuSetPurchasedAsync(giftListId, skuId, Quantity, orderId);
        }
        
        public void GiftListSkuDeleteByList(int giftListId, BriveVan.Vtex_Service.StockKeepingUnitQuantityDTO[] skuQuantity) {
            base.Channel.GiftListSkuDeleteByList(giftListId, skuQuantity);
        }
        
        public System.Threading.Tasks.Task GiftListSkuDeleteByListAsync(int giftListId, BriveVan.Vtex_Service.StockKeepingUnitQuantityDTO[] skuQuantity) {
            return base.Channel.GiftListSkuDeleteByListAsync(giftListId, skuQuantity);
        }
        
        public void GiftListSkuDelete(int giftListId, int skuId, int Quantity) {
            base.Channel.GiftListSkuDelete(giftListId, skuId, Quantity);
        }
        
        public System.Threading.Tasks.Task GiftListSkuDeleteAsync(int giftListId, int skuId, int Quantity) {
            return base.Channel.GiftListSkuDeleteAsync(giftListId, skuId, Quantity);
        }
        
        public BriveVan.Vtex_Service.GiftCardDTO GiftCardGet(int Id) {
            return base.Channel.GiftCardGet(Id);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftCardDTO> GiftCardGetAsync(int Id) {
            return base.Channel.GiftCardGetAsync(Id);
        }
        
        public BriveVan.Vtex_Service.GiftCardDTO GiftCardGetByRedeptionCode(string redeptionCode) {
            return base.Channel.GiftCardGetByRedeptionCode(redeptionCode);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.GiftCardDTO> GiftCardGetByRedeptionCodeAsync(string redeptionCode) {
            return base.Channel.GiftCardGetByRedeptionCodeAsync(redeptionCode);
        }
        
        public void IntegrationLogError(BriveVan.Vtex_Service.ErrorType errorType, string error) {
            base.Channel.IntegrationLogError(errorType, error);
        }
        
        public System.Threading.Tasks.Task IntegrationLogErrorAsync(BriveVan.Vtex_Service.ErrorType errorType, string error) {
            return base.Channel.IntegrationLogErrorAsync(errorType, error);
        }
        
        public void IntegrationLog(BriveVan.Vtex_Service.ErrorType errorType) {
            base.Channel.IntegrationLog(errorType);
        }
        
        public System.Threading.Tasks.Task IntegrationLogAsync(BriveVan.Vtex_Service.ErrorType errorType) {
            return base.Channel.IntegrationLogAsync(errorType);
        }
        
        public BriveVan.Vtex_Service.IntegrationErrorDTO[] IntegrationErrorGetAllByErrorTypeAndId(BriveVan.Vtex_Service.ErrorType errorType, System.Nullable<int> integrationErrorId, int topRows) {
            return base.Channel.IntegrationErrorGetAllByErrorTypeAndId(errorType, integrationErrorId, topRows);
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.IntegrationErrorDTO[]> IntegrationErrorGetAllByErrorTypeAndIdAsync(BriveVan.Vtex_Service.ErrorType errorType, System.Nullable<int> integrationErrorId, int topRows) {
            return base.Channel.IntegrationErrorGetAllByErrorTypeAndIdAsync(errorType, integrationErrorId, topRows);
        }
        
        public void IntegrationLogEvent(BriveVan.Vtex_Service.ErrorType errorType, string message, System.Nullable<int> orderId) {
            base.Channel.IntegrationLogEvent(errorType, message, orderId);
        }
        
        public System.Threading.Tasks.Task IntegrationLogEventAsync(BriveVan.Vtex_Service.ErrorType errorType, string message, System.Nullable<int> orderId) {
            return base.Channel.IntegrationLogEventAsync(errorType, message, orderId);
        }
        
        public BriveVan.Vtex_Service.IntegrationInterfaceDTO[] IntegrationInterfaceGetAll() {
            return base.Channel.IntegrationInterfaceGetAll();
        }
        
        public System.Threading.Tasks.Task<BriveVan.Vtex_Service.IntegrationInterfaceDTO[]> IntegrationInterfaceGetAllAsync() {
            return base.Channel.IntegrationInterfaceGetAllAsync();
        }
        
        public void IntegrationLogErrorInsertUpdate(BriveVan.Vtex_Service.ErrorType errorType, string instance, string error, string errorDetail) {
            base.Channel.IntegrationLogErrorInsertUpdate(errorType, instance, error, errorDetail);
        }
        
        public System.Threading.Tasks.Task IntegrationLogErrorInsertUpdateAsync(BriveVan.Vtex_Service.ErrorType errorType, string instance, string error, string errorDetail) {
            return base.Channel.IntegrationLogErrorInsertUpdateAsync(errorType, instance, error, errorDetail);
        }
        
        public bool IntegrationErrorCheckInstanceExists(BriveVan.Vtex_Service.ErrorType errorType, string instance) {
            return base.Channel.IntegrationErrorCheckInstanceExists(errorType, instance);
        }
        
        public System.Threading.Tasks.Task<bool> IntegrationErrorCheckInstanceExistsAsync(BriveVan.Vtex_Service.ErrorType errorType, string instance) {
            return base.Channel.IntegrationErrorCheckInstanceExistsAsync(errorType, instance);
        }
        
        public void UpdateNotifyShipping(BriveVan.Vtex_Service.OrderInvoiceDTO OrderInvoice) {
            base.Channel.UpdateNotifyShipping(OrderInvoice);
        }
        
        public System.Threading.Tasks.Task UpdateNotifyShippingAsync(BriveVan.Vtex_Service.OrderInvoiceDTO OrderInvoice) {
            return base.Channel.UpdateNotifyShippingAsync(OrderInvoice);
        }
    }
}
