namespace BriveVan.Vtex_Service
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Vtex_Service.IService")]
    public interface IService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableUpdate", ReplyAction="http://tempuri.org/IService/WareHouseIStockableUpdateResponse")]
        void WareHouseIStockableUpdate(int IdEstoque, int IdSku, int Quantidade, System.DateTime dateOfAvailability);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableUpdate", ReplyAction="http://tempuri.org/IService/WareHouseIStockableUpdateResponse")]
        System.Threading.Tasks.Task WareHouseIStockableUpdateAsync(int IdEstoque, int IdSku, int Quantidade, System.DateTime dateOfAvailability);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableUpdateV3", ReplyAction="http://tempuri.org/IService/WareHouseIStockableUpdateV3Response")]
        void WareHouseIStockableUpdateV3(string wareHouseId, int itemId, int availableQuantity, System.DateTime dateOfAvailability);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableUpdateV3", ReplyAction="http://tempuri.org/IService/WareHouseIStockableUpdateV3Response")]
        System.Threading.Tasks.Task WareHouseIStockableUpdateV3Async(string wareHouseId, int itemId, int availableQuantity, System.DateTime dateOfAvailability);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnit", ReplyAction="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnitResponse")]
        WareHouseIStockableDTO WareHouseIStockableGetByStockKeepingUnit(int WareHouseId, int SkuId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnit", ReplyAction="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnitResponse")]
        System.Threading.Tasks.Task<WareHouseIStockableDTO> WareHouseIStockableGetByStockKeepingUnitAsync(int WareHouseId, int SkuId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnitV3", ReplyAction="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnitV3Response")]
        WareHouseIStockableDTO[] WareHouseIStockableGetByStockKeepingUnitV3(int SkuId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnitV3", ReplyAction="http://tempuri.org/IService/WareHouseIStockableGetByStockKeepingUnitV3Response")]
        System.Threading.Tasks.Task<WareHouseIStockableDTO[]> WareHouseIStockableGetByStockKeepingUnitV3Async(int SkuId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/NewsletterGetAllByDate", ReplyAction="http://tempuri.org/IService/NewsletterGetAllByDateResponse")]
        NewsletterDTO[] NewsletterGetAllByDate(System.DateTime BeginDate, System.DateTime EndDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/NewsletterGetAllByDate", ReplyAction="http://tempuri.org/IService/NewsletterGetAllByDateResponse")]
        System.Threading.Tasks.Task<NewsletterDTO[]> NewsletterGetAllByDateAsync(System.DateTime BeginDate, System.DateTime EndDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitInsertUpdateResponse")]
        StockKeepingUnitDTO StockKeepingUnitInsertUpdate(StockKeepingUnitDTO stockKeepingUnitVO);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitInsertUpdateResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO> StockKeepingUnitInsertUpdateAsync(StockKeepingUnitDTO stockKeepingUnitVO);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitPriceUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitPriceUpdateResponse")]
        void StockKeepingUnitPriceUpdate(int stockKeepintUnitId, decimal price, decimal listPrice, decimal costPrice);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitPriceUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitPriceUpdateResponse")]
        System.Threading.Tasks.Task StockKeepingUnitPriceUpdateAsync(int stockKeepintUnitId, decimal price, decimal listPrice, decimal costPrice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitPriceUpdateByRefId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitPriceUpdateByRefIdResponse")]
        void StockKeepingUnitPriceUpdateByRefId(string stockKeepintUnitRefId, decimal price, decimal listPrice, decimal costPrice);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitPriceUpdateByRefId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitPriceUpdateByRefIdResponse")]
        System.Threading.Tasks.Task StockKeepingUnitPriceUpdateByRefIdAsync(string stockKeepintUnitRefId, decimal price, decimal listPrice, decimal costPrice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGet", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetResponse")]
        StockKeepingUnitDTO StockKeepingUnitGet(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGet", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO> StockKeepingUnitGetAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetByManufacturerCode", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetByManufacturerCodeResponse")]
        StockKeepingUnitDTO[] StockKeepingUnitGetByManufacturerCode(string manufacturer);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetByManufacturerCode", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetByManufacturerCodeResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO[]> StockKeepingUnitGetByManufacturerCodeAsync(string manufacturer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetByRefId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetByRefIdResponse")]
        StockKeepingUnitDTO StockKeepingUnitGetByRefId(string refId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetByRefId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetByRefIdResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO> StockKeepingUnitGetByRefIdAsync(string refId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductInsertUpdate", ReplyAction="http://tempuri.org/IService/ProductInsertUpdateResponse")]
        ProductDTO ProductInsertUpdate(ProductDTO productVO);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductInsertUpdate", ReplyAction="http://tempuri.org/IService/ProductInsertUpdateResponse")]
        System.Threading.Tasks.Task<ProductDTO> ProductInsertUpdateAsync(ProductDTO productVO);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGet", ReplyAction="http://tempuri.org/IService/ProductGetResponse")]
        ProductDTO ProductGet(int idProduct);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGet", ReplyAction="http://tempuri.org/IService/ProductGetResponse")]
        System.Threading.Tasks.Task<ProductDTO> ProductGetAsync(int idProduct);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGetByRefId", ReplyAction="http://tempuri.org/IService/ProductGetByRefIdResponse")]
        ProductDTO ProductGetByRefId(string refId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGetByRefId", ReplyAction="http://tempuri.org/IService/ProductGetByRefIdResponse")]
        System.Threading.Tasks.Task<ProductDTO> ProductGetByRefIdAsync(string refId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGetSimilarCategory", ReplyAction="http://tempuri.org/IService/ProductGetSimilarCategoryResponse")]
        int[] ProductGetSimilarCategory(int productId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGetSimilarCategory", ReplyAction="http://tempuri.org/IService/ProductGetSimilarCategoryResponse")]
        System.Threading.Tasks.Task<int[]> ProductGetSimilarCategoryAsync(int productId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGetAllFromUpdatedDateAndId", ReplyAction="http://tempuri.org/IService/ProductGetAllFromUpdatedDateAndIdResponse")]
        ProductDTO[] ProductGetAllFromUpdatedDateAndId(System.DateTime dateUpdated, System.Nullable<int> productid, int topRows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductGetAllFromUpdatedDateAndId", ReplyAction="http://tempuri.org/IService/ProductGetAllFromUpdatedDateAndIdResponse")]
        System.Threading.Tasks.Task<ProductDTO[]> ProductGetAllFromUpdatedDateAndIdAsync(System.DateTime dateUpdated, System.Nullable<int> productid, int topRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductActive", ReplyAction="http://tempuri.org/IService/ProductActiveResponse")]
        void ProductActive(int idProduct);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductActive", ReplyAction="http://tempuri.org/IService/ProductActiveResponse")]
        System.Threading.Tasks.Task ProductActiveAsync(int idProduct);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitListByParent", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitListByParentResponse")]
        StockKeepingUnitKitDTO[] StockKeepingUnitKitListByParent(int idSkuParent);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitListByParent", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitListByParentResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitKitDTO[]> StockKeepingUnitKitListByParentAsync(int idSkuParent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitListBySkuId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitListBySkuIdResponse")]
        StockKeepingUnitKitDTO[] StockKeepingUnitKitListBySkuId(int idSku);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitListBySkuId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitListBySkuIdResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitKitDTO[]> StockKeepingUnitKitListBySkuIdAsync(int idSku);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationSettings", ReplyAction="http://tempuri.org/IService/IntegrationSettingsResponse")]
        IntegrationDTO IntegrationSettings(string ClientName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationSettings", ReplyAction="http://tempuri.org/IService/IntegrationSettingsResponse")]
        System.Threading.Tasks.Task<IntegrationDTO> IntegrationSettingsAsync(string ClientName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitDeleteByParent", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitDeleteByParentResponse")]
        void StockKeepingUnitKitDeleteByParent(int idSkuParent);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitDeleteByParent", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitDeleteByParentResponse")]
        System.Threading.Tasks.Task StockKeepingUnitKitDeleteByParentAsync(int idSkuParent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitInsertUpdateResponse")]
        StockKeepingUnitKitInsertUpdateResponse StockKeepingUnitKitInsertUpdate(StockKeepingUnitKitInsertUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitKitInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitKitInsertUpdateResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitKitInsertUpdateResponse> StockKeepingUnitKitInsertUpdateAsync(StockKeepingUnitKitInsertUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitActive", ReplyAction="http://tempuri.org/IService/StockKeepingUnitActiveResponse")]
        void StockKeepingUnitActive(int idStockKeepingUnit);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitActive", ReplyAction="http://tempuri.org/IService/StockKeepingUnitActiveResponse")]
        System.Threading.Tasks.Task StockKeepingUnitActiveAsync(int idStockKeepingUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetAllByProduct", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetAllByProductResponse")]
        StockKeepingUnitDTO[] StockKeepingUnitGetAllByProduct(int idProduct);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetAllByProduct", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetAllByProductResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO[]> StockKeepingUnitGetAllByProductAsync(int idProduct);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDateResponse")]
        StockKeepingUnitDTO[] StockKeepingUnitGetAllFromUpdatedDate(System.DateTime dateUpdated);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDateResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO[]> StockKeepingUnitGetAllFromUpdatedDateAsync(System.DateTime dateUpdated);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDateAndId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDateAndIdResponse")]
        StockKeepingUnitDTO[] StockKeepingUnitGetAllFromUpdatedDateAndId(System.DateTime dateUpdated, System.Nullable<int> startingStockKeepingUnitId, int topRows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDateAndId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDateAndIdResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO[]> StockKeepingUnitGetAllFromUpdatedDateAndIdAsync(System.DateTime dateUpdated, System.Nullable<int> startingStockKeepingUnitId, int topRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetByEan", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetByEanResponse")]
        StockKeepingUnitDTO StockKeepingUnitGetByEan(string EAN13);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitGetByEan", ReplyAction="http://tempuri.org/IService/StockKeepingUnitGetByEanResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitDTO> StockKeepingUnitGetByEanAsync(string EAN13);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGet", ReplyAction="http://tempuri.org/IService/OrderGetResponse")]
        OrderDTO OrderGet(int orderId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGet", ReplyAction="http://tempuri.org/IService/OrderGetResponse")]
        System.Threading.Tasks.Task<OrderDTO> OrderGetAsync(int orderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetV3", ReplyAction="http://tempuri.org/IService/OrderGetV3Response")]
        OrderDTO OrderGetV3(string orderId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetV3", ReplyAction="http://tempuri.org/IService/OrderGetV3Response")]
        System.Threading.Tasks.Task<OrderDTO> OrderGetV3Async(string orderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetByClientCpf", ReplyAction="http://tempuri.org/IService/OrderGetByClientCpfResponse")]
        OrderDTO[] OrderGetByClientCpf(string cpfCnpj);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetByClientCpf", ReplyAction="http://tempuri.org/IService/OrderGetByClientCpfResponse")]
        System.Threading.Tasks.Task<OrderDTO[]> OrderGetByClientCpfAsync(string cpfCnpj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetByStatus", ReplyAction="http://tempuri.org/IService/OrderGetByStatusResponse")]
        OrderDTO[] OrderGetByStatus(string statusOrder);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetByStatus", ReplyAction="http://tempuri.org/IService/OrderGetByStatusResponse")]
        System.Threading.Tasks.Task<OrderDTO[]> OrderGetByStatusAsync(string statusOrder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetNext50FromIdV3", ReplyAction="http://tempuri.org/IService/OrderGetNext50FromIdV3Response")]
        OrderDTO[] OrderGetNext50FromIdV3(int sequence);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetNext50FromIdV3", ReplyAction="http://tempuri.org/IService/OrderGetNext50FromIdV3Response")]
        System.Threading.Tasks.Task<OrderDTO[]> OrderGetNext50FromIdV3Async(int sequence);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetInteractions", ReplyAction="http://tempuri.org/IService/OrderGetInteractionsResponse")]
        OrderInteractionDTO[] OrderGetInteractions(int orderId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetInteractions", ReplyAction="http://tempuri.org/IService/OrderGetInteractionsResponse")]
        System.Threading.Tasks.Task<OrderInteractionDTO[]> OrderGetInteractionsAsync(int orderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetByStatusByQuantity", ReplyAction="http://tempuri.org/IService/OrderGetByStatusByQuantityResponse")]
        OrderDTO[] OrderGetByStatusByQuantity(string statusOrder, int quantity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderGetByStatusByQuantity", ReplyAction="http://tempuri.org/IService/OrderGetByStatusByQuantityResponse")]
        System.Threading.Tasks.Task<OrderDTO[]> OrderGetByStatusByQuantityAsync(string statusOrder, int quantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderChangeStatus", ReplyAction="http://tempuri.org/IService/OrderChangeStatusResponse")]
        void OrderChangeStatus(int idOrder, string statusOrder);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderChangeStatus", ReplyAction="http://tempuri.org/IService/OrderChangeStatusResponse")]
        System.Threading.Tasks.Task OrderChangeStatusAsync(int idOrder, string statusOrder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderStatusGetAll", ReplyAction="http://tempuri.org/IService/OrderStatusGetAllResponse")]
        OrderStatusDTO[] OrderStatusGetAll();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderStatusGetAll", ReplyAction="http://tempuri.org/IService/OrderStatusGetAllResponse")]
        System.Threading.Tasks.Task<OrderStatusDTO[]> OrderStatusGetAllAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderPaymentGetAll", ReplyAction="http://tempuri.org/IService/OrderPaymentGetAllResponse")]
        PaymentDTO[] OrderPaymentGetAll();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderPaymentGetAll", ReplyAction="http://tempuri.org/IService/OrderPaymentGetAllResponse")]
        System.Threading.Tasks.Task<PaymentDTO[]> OrderPaymentGetAllAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderChangeTrackingNumber", ReplyAction="http://tempuri.org/IService/OrderChangeTrackingNumberResponse")]
        void OrderChangeTrackingNumber(int idOrder, string trackingNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderChangeTrackingNumber", ReplyAction="http://tempuri.org/IService/OrderChangeTrackingNumberResponse")]
        System.Threading.Tasks.Task OrderChangeTrackingNumberAsync(int idOrder, string trackingNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderChangeTrackingNumberV3", ReplyAction="http://tempuri.org/IService/OrderChangeTrackingNumberV3Response")]
        void OrderChangeTrackingNumberV3(int idOrder, string trackingNumber, string invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OrderChangeTrackingNumberV3", ReplyAction="http://tempuri.org/IService/OrderChangeTrackingNumberV3Response")]
        System.Threading.Tasks.Task OrderChangeTrackingNumberV3Async(int idOrder, string trackingNumber, string invoiceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGet", ReplyAction="http://tempuri.org/IService/ClientGetResponse")]
        ClientDTO ClientGet(int idClient);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGet", ReplyAction="http://tempuri.org/IService/ClientGetResponse")]
        System.Threading.Tasks.Task<ClientDTO> ClientGetAsync(int idClient);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetV3", ReplyAction="http://tempuri.org/IService/ClientGetV3Response")]
        ClientDTO ClientGetV3(string idClientV3);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetV3", ReplyAction="http://tempuri.org/IService/ClientGetV3Response")]
        System.Threading.Tasks.Task<ClientDTO> ClientGetV3Async(string idClientV3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetByCPF", ReplyAction="http://tempuri.org/IService/ClientGetByCPFResponse")]
        ClientDTO ClientGetByCPF(string CpfCnpj);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetByCPF", ReplyAction="http://tempuri.org/IService/ClientGetByCPFResponse")]
        System.Threading.Tasks.Task<ClientDTO> ClientGetByCPFAsync(string CpfCnpj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetByEmailV3", ReplyAction="http://tempuri.org/IService/ClientGetByEmailV3Response")]
        ClientDTO ClientGetByEmailV3(string Email);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetByEmailV3", ReplyAction="http://tempuri.org/IService/ClientGetByEmailV3Response")]
        System.Threading.Tasks.Task<ClientDTO> ClientGetByEmailV3Async(string Email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetByGuidV3", ReplyAction="http://tempuri.org/IService/ClientGetByGuidV3Response")]
        ClientDTO ClientGetByGuidV3(string guid);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetByGuidV3", ReplyAction="http://tempuri.org/IService/ClientGetByGuidV3Response")]
        System.Threading.Tasks.Task<ClientDTO> ClientGetByGuidV3Async(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetAllFromCreatedDateAndId", ReplyAction="http://tempuri.org/IService/ClientGetAllFromCreatedDateAndIdResponse")]
        ClientDTO[] ClientGetAllFromCreatedDateAndId(System.DateTime dateCreated, System.Nullable<int> startingClientId, int topRows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientGetAllFromCreatedDateAndId", ReplyAction="http://tempuri.org/IService/ClientGetAllFromCreatedDateAndIdResponse")]
        System.Threading.Tasks.Task<ClientDTO[]> ClientGetAllFromCreatedDateAndIdAsync(System.DateTime dateCreated, System.Nullable<int> startingClientId, int topRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientInsertUpdateV3", ReplyAction="http://tempuri.org/IService/ClientInsertUpdateV3Response")]
        ClientDTO ClientInsertUpdateV3(ClientDTO client);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ClientInsertUpdateV3", ReplyAction="http://tempuri.org/IService/ClientInsertUpdateV3Response")]
        System.Threading.Tasks.Task<ClientDTO> ClientInsertUpdateV3Async(ClientDTO client);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/FreightCalculateV3", ReplyAction="http://tempuri.org/IService/FreightCalculateV3Response")]
        FreightStockKeepingUnitDTO[] FreightCalculateV3(FreightStockKeepingUnitContextDTO[] freightSkuContext, string zipCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/FreightCalculateV3", ReplyAction="http://tempuri.org/IService/FreightCalculateV3Response")]
        System.Threading.Tasks.Task<FreightStockKeepingUnitDTO[]> FreightCalculateV3Async(FreightStockKeepingUnitContextDTO[] freightSkuContext, string zipCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ZipCodeGet", ReplyAction="http://tempuri.org/IService/ZipCodeGetResponse")]
        ZipCodeDTO ZipCodeGet(string zipCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ZipCodeGet", ReplyAction="http://tempuri.org/IService/ZipCodeGetResponse")]
        System.Threading.Tasks.Task<ZipCodeDTO> ZipCodeGetAsync(string zipCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/FreightGetAll", ReplyAction="http://tempuri.org/IService/FreightGetAllResponse")]
        FreightDTO[] FreightGetAll();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/FreightGetAll", ReplyAction="http://tempuri.org/IService/FreightGetAllResponse")]
        System.Threading.Tasks.Task<FreightDTO[]> FreightGetAllAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressByAddressClient", ReplyAction="http://tempuri.org/IService/AddressByAddressClientResponse")]
        AddressDTO AddressByAddressClient(int addressClientId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressByAddressClient", ReplyAction="http://tempuri.org/IService/AddressByAddressClientResponse")]
        System.Threading.Tasks.Task<AddressDTO> AddressByAddressClientAsync(int addressClientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressGetByClientIdV3", ReplyAction="http://tempuri.org/IService/AddressGetByClientIdV3Response")]
        AddressDTO[] AddressGetByClientIdV3(string clientIdV3);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressGetByClientIdV3", ReplyAction="http://tempuri.org/IService/AddressGetByClientIdV3Response")]
        System.Threading.Tasks.Task<AddressDTO[]> AddressGetByClientIdV3Async(string clientIdV3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressGetByClientIdV2", ReplyAction="http://tempuri.org/IService/AddressGetByClientIdV2Response")]
        AddressDTO2[] AddressGetByClientIdV2(string clientIdV2);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressGetByClientIdV2", ReplyAction="http://tempuri.org/IService/AddressGetByClientIdV2Response")]
        System.Threading.Tasks.Task<AddressDTO2[]> AddressGetByClientIdV2Async(string clientIdV2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressInsertUpdateV3", ReplyAction="http://tempuri.org/IService/AddressInsertUpdateV3Response")]
        AddressDTO AddressInsertUpdateV3(AddressDTO address);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddressInsertUpdateV3", ReplyAction="http://tempuri.org/IService/AddressInsertUpdateV3Response")]
        System.Threading.Tasks.Task<AddressDTO> AddressInsertUpdateV3Async(AddressDTO address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServiceGet", ReplyAction="http://tempuri.org/IService/ServiceGetResponse")]
        ServiceDTO ServiceGet(int idService);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServiceGet", ReplyAction="http://tempuri.org/IService/ServiceGetResponse")]
        System.Threading.Tasks.Task<ServiceDTO> ServiceGetAsync(int idService);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServicePriceGet", ReplyAction="http://tempuri.org/IService/ServicePriceGetResponse")]
        ServicePriceDTO ServicePriceGet(int idServicePrice);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServicePriceGet", ReplyAction="http://tempuri.org/IService/ServicePriceGetResponse")]
        System.Threading.Tasks.Task<ServicePriceDTO> ServicePriceGetAsync(int idServicePrice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServicePriceList", ReplyAction="http://tempuri.org/IService/ServicePriceListResponse")]
        ServicePriceDTO[] ServicePriceList(int idService);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServicePriceList", ReplyAction="http://tempuri.org/IService/ServicePriceListResponse")]
        System.Threading.Tasks.Task<ServicePriceDTO[]> ServicePriceListAsync(int idService);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServiceInsertUpdate", ReplyAction="http://tempuri.org/IService/ServiceInsertUpdateResponse")]
        ServiceInsertUpdateResponse ServiceInsertUpdate(ServiceInsertUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServiceInsertUpdate", ReplyAction="http://tempuri.org/IService/ServiceInsertUpdateResponse")]
        System.Threading.Tasks.Task<ServiceInsertUpdateResponse> ServiceInsertUpdateAsync(ServiceInsertUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServicePriceInsertUpdate", ReplyAction="http://tempuri.org/IService/ServicePriceInsertUpdateResponse")]
        ServicePriceInsertUpdateResponse ServicePriceInsertUpdate(ServicePriceInsertUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ServicePriceInsertUpdate", ReplyAction="http://tempuri.org/IService/ServicePriceInsertUpdateResponse")]
        System.Threading.Tasks.Task<ServicePriceInsertUpdateResponse> ServicePriceInsertUpdateAsync(ServicePriceInsertUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitServiceGet", ReplyAction="http://tempuri.org/IService/StockKeepingUnitServiceGetResponse")]
        StockKeepingUnitServiceDTO StockKeepingUnitServiceGet(int idStockKeepingUnitService);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitServiceGet", ReplyAction="http://tempuri.org/IService/StockKeepingUnitServiceGetResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitServiceDTO> StockKeepingUnitServiceGetAsync(int idStockKeepingUnitService);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitServiceList", ReplyAction="http://tempuri.org/IService/StockKeepingUnitServiceListResponse")]
        StockKeepingUnitServiceDTO[] StockKeepingUnitServiceList(int idSku);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitServiceList", ReplyAction="http://tempuri.org/IService/StockKeepingUnitServiceListResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitServiceDTO[]> StockKeepingUnitServiceListAsync(int idSku);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitServiceInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitServiceInsertUpdateResponse")]
        StockKeepingUnitServiceInsertUpdateResponse StockKeepingUnitServiceInsertUpdate(StockKeepingUnitServiceInsertUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitServiceInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitServiceInsertUpdateResponse")]
        System.Threading.Tasks.Task<StockKeepingUnitServiceInsertUpdateResponse> StockKeepingUnitServiceInsertUpdateAsync(StockKeepingUnitServiceInsertUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/BrandGet", ReplyAction="http://tempuri.org/IService/BrandGetResponse")]
        BrandDTO BrandGet(int idBrand);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/BrandGet", ReplyAction="http://tempuri.org/IService/BrandGetResponse")]
        System.Threading.Tasks.Task<BrandDTO> BrandGetAsync(int idBrand);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/BrandGetByName", ReplyAction="http://tempuri.org/IService/BrandGetByNameResponse")]
        BrandDTO BrandGetByName(string nameBrand);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/BrandGetByName", ReplyAction="http://tempuri.org/IService/BrandGetByNameResponse")]
        System.Threading.Tasks.Task<BrandDTO> BrandGetByNameAsync(string nameBrand);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/BrandInsertUpdate", ReplyAction="http://tempuri.org/IService/BrandInsertUpdateResponse")]
        BrandDTO BrandInsertUpdate(BrandDTO brand);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/BrandInsertUpdate", ReplyAction="http://tempuri.org/IService/BrandInsertUpdateResponse")]
        System.Threading.Tasks.Task<BrandDTO> BrandInsertUpdateAsync(BrandDTO brand);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CategoryGet", ReplyAction="http://tempuri.org/IService/CategoryGetResponse")]
        CategoryDTO CategoryGet(int idCategory);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CategoryGet", ReplyAction="http://tempuri.org/IService/CategoryGetResponse")]
        System.Threading.Tasks.Task<CategoryDTO> CategoryGetAsync(int idCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CategoryGetByName", ReplyAction="http://tempuri.org/IService/CategoryGetByNameResponse")]
        CategoryDTO CategoryGetByName(string nameCategory);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CategoryGetByName", ReplyAction="http://tempuri.org/IService/CategoryGetByNameResponse")]
        System.Threading.Tasks.Task<CategoryDTO> CategoryGetByNameAsync(string nameCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CategoryInsertUpdate", ReplyAction="http://tempuri.org/IService/CategoryInsertUpdateResponse")]
        CategoryDTO CategoryInsertUpdate(CategoryDTO category);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CategoryInsertUpdate", ReplyAction="http://tempuri.org/IService/CategoryInsertUpdateResponse")]
        System.Threading.Tasks.Task<CategoryDTO> CategoryInsertUpdateAsync(CategoryDTO category);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageServiceCopyAllImagesFromSkuToSku", ReplyAction="http://tempuri.org/IService/ImageServiceCopyAllImagesFromSkuToSkuResponse")]
        void ImageServiceCopyAllImagesFromSkuToSku(int stockKeepingUnitIdFrom, int stockKeepingUnitIdTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageServiceCopyAllImagesFromSkuToSku", ReplyAction="http://tempuri.org/IService/ImageServiceCopyAllImagesFromSkuToSkuResponse")]
        System.Threading.Tasks.Task ImageServiceCopyAllImagesFromSkuToSkuAsync(int stockKeepingUnitIdFrom, int stockKeepingUnitIdTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageServiceInsertUpdate", ReplyAction="http://tempuri.org/IService/ImageServiceInsertUpdateResponse")]
        void ImageServiceInsertUpdate(string urlImage, string imageName, int stockKeepingUnitId, System.Nullable<int> fileId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageServiceInsertUpdate", ReplyAction="http://tempuri.org/IService/ImageServiceInsertUpdateResponse")]
        System.Threading.Tasks.Task ImageServiceInsertUpdateAsync(string urlImage, string imageName, int stockKeepingUnitId, System.Nullable<int> fileId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageInsertUpdate", ReplyAction="http://tempuri.org/IService/ImageInsertUpdateResponse")]
        void ImageInsertUpdate(ImageDTO image);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageInsertUpdate", ReplyAction="http://tempuri.org/IService/ImageInsertUpdateResponse")]
        System.Threading.Tasks.Task ImageInsertUpdateAsync(ImageDTO image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageListByStockKeepingUnitId", ReplyAction="http://tempuri.org/IService/ImageListByStockKeepingUnitIdResponse")]
        ImageDTO[] ImageListByStockKeepingUnitId(int StockKeepingUnitId, System.Nullable<int> ArchiveTypeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImageListByStockKeepingUnitId", ReplyAction="http://tempuri.org/IService/ImageListByStockKeepingUnitIdResponse")]
        System.Threading.Tasks.Task<ImageDTO[]> ImageListByStockKeepingUnitIdAsync(int StockKeepingUnitId, System.Nullable<int> ArchiveTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitImageRemove", ReplyAction="http://tempuri.org/IService/StockKeepingUnitImageRemoveResponse")]
        void StockKeepingUnitImageRemove(int stockKeepingUnitId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitImageRemove", ReplyAction="http://tempuri.org/IService/StockKeepingUnitImageRemoveResponse")]
        System.Threading.Tasks.Task StockKeepingUnitImageRemoveAsync(int stockKeepingUnitId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitImageRemoveByName", ReplyAction="http://tempuri.org/IService/StockKeepingUnitImageRemoveByNameResponse")]
        void StockKeepingUnitImageRemoveByName(string imageName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitImageRemoveByName", ReplyAction="http://tempuri.org/IService/StockKeepingUnitImageRemoveByNameResponse")]
        System.Threading.Tasks.Task StockKeepingUnitImageRemoveByNameAsync(string imageName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationListBySkuId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationListBySkuIdResponse")]
        FieldDTO[] StockKeepingUnitEspecificationListBySkuId(int skuId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationListBySkuId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationListBySkuIdResponse")]
        System.Threading.Tasks.Task<FieldDTO[]> StockKeepingUnitEspecificationListBySkuIdAsync(int skuId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationListByProductId", ReplyAction="http://tempuri.org/IService/ProductEspecificationListByProductIdResponse")]
        FieldDTO[] ProductEspecificationListByProductId(int productId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationListByProductId", ReplyAction="http://tempuri.org/IService/ProductEspecificationListByProductIdResponse")]
        System.Threading.Tasks.Task<FieldDTO[]> ProductEspecificationListByProductIdAsync(int productId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitComplementInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitComplementInsertUpdateResponse")]
        void StockKeepingUnitComplementInsertUpdate(StockKeepingUnitComplementDTO objStockKeepingUnitComplementDTO);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitComplementInsertUpdate", ReplyAction="http://tempuri.org/IService/StockKeepingUnitComplementInsertUpdateResponse")]
        System.Threading.Tasks.Task StockKeepingUnitComplementInsertUpdateAsync(StockKeepingUnitComplementDTO objStockKeepingUnitComplementDTO);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsert", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertResponse")]
        void ProductEspecificationInsert(int idProduct, string fieldName, string[] fieldValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsert", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertResponse")]
        System.Threading.Tasks.Task ProductEspecificationInsertAsync(int idProduct, string fieldName, string[] fieldValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsertByList", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertByListResponse")]
        void ProductEspecificationInsertByList(ProductFieldNameDTO[] listProductFieldName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsertByList", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertByListResponse")]
        System.Threading.Tasks.Task ProductEspecificationInsertByListAsync(ProductFieldNameDTO[] listProductFieldName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsertByFieldId", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertByFieldIdResponse")]
        void ProductEspecificationInsertByFieldId(int idProduct, int fieldId, string[] fieldValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsertByFieldId", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertByFieldIdResponse")]
        System.Threading.Tasks.Task ProductEspecificationInsertByFieldIdAsync(int idProduct, int fieldId, string[] fieldValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsertByListFieldIds", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertByListFieldIdsResponse")]
        void ProductEspecificationInsertByListFieldIds(ProductFieldIdDTO[] listStockKeepingUnitEspecificationFieldId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationInsertByListFieldIds", ReplyAction="http://tempuri.org/IService/ProductEspecificationInsertByListFieldIdsResponse")]
        System.Threading.Tasks.Task ProductEspecificationInsertByListFieldIdsAsync(ProductFieldIdDTO[] listStockKeepingUnitEspecificationFieldId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationTextInsertByFieldId", ReplyAction="http://tempuri.org/IService/ProductEspecificationTextInsertByFieldIdResponse")]
        void ProductEspecificationTextInsertByFieldId(int idProduct, int fieldId, string Description);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductEspecificationTextInsertByFieldId", ReplyAction="http://tempuri.org/IService/ProductEspecificationTextInsertByFieldIdResponse")]
        System.Threading.Tasks.Task ProductEspecificationTextInsertByFieldIdAsync(int idProduct, int fieldId, string Description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByList", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByListResponse")]
        void StockKeepingUnitEspecificationInsertByList(StockKeepingUnitFieldNameDTO[] listStockKeepingUnitName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByList", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByListResponse")]
        System.Threading.Tasks.Task StockKeepingUnitEspecificationInsertByListAsync(StockKeepingUnitFieldNameDTO[] listStockKeepingUnitName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationInsert", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertResponse")]
        void StockKeepingUnitEspecificationInsert(int idSku, string fieldName, string[] fieldValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationInsert", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertResponse")]
        System.Threading.Tasks.Task StockKeepingUnitEspecificationInsertAsync(int idSku, string fieldName, string[] fieldValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductSetSimilarCategory", ReplyAction="http://tempuri.org/IService/ProductSetSimilarCategoryResponse")]
        void ProductSetSimilarCategory(int productId, int categoryId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ProductSetSimilarCategory", ReplyAction="http://tempuri.org/IService/ProductSetSimilarCategoryResponse")]
        System.Threading.Tasks.Task ProductSetSimilarCategoryAsync(int productId, int categoryId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StoreList", ReplyAction="http://tempuri.org/IService/StoreListResponse")]
        StoreDTO[] StoreList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StoreList", ReplyAction="http://tempuri.org/IService/StoreListResponse")]
        System.Threading.Tasks.Task<StoreDTO[]> StoreListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StoreGet", ReplyAction="http://tempuri.org/IService/StoreGetResponse")]
        StoreDTO StoreGet(int storeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StoreGet", ReplyAction="http://tempuri.org/IService/StoreGetResponse")]
        System.Threading.Tasks.Task<StoreDTO> StoreGetAsync(int storeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByFieldId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByFieldIdResponse")]
        void StockKeepingUnitEspecificationInsertByFieldId(int idSku, int fieldId, string[] fieldValues);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByFieldId", ReplyAction="http://tempuri.org/IService/StockKeepingUnitEspecificationInsertByFieldIdResponse")]
        System.Threading.Tasks.Task StockKeepingUnitEspecificationInsertByFieldIdAsync(int idSku, int fieldId, string[] fieldValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardInsertUpdate", ReplyAction="http://tempuri.org/IService/GiftCardInsertUpdateResponse")]
        GiftCardDTO GiftCardInsertUpdate(GiftCardDTO giftcard);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardInsertUpdate", ReplyAction="http://tempuri.org/IService/GiftCardInsertUpdateResponse")]
        System.Threading.Tasks.Task<GiftCardDTO> GiftCardInsertUpdateAsync(GiftCardDTO giftcard);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardTransactionItemInsert", ReplyAction="http://tempuri.org/IService/GiftCardTransactionItemInsertResponse")]
        bool GiftCardTransactionItemInsert(GiftCardTransactionItemDTO giftCardTransactionItem);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardTransactionItemInsert", ReplyAction="http://tempuri.org/IService/GiftCardTransactionItemInsertResponse")]
        System.Threading.Tasks.Task<bool> GiftCardTransactionItemInsertAsync(GiftCardTransactionItemDTO giftCardTransactionItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGet", ReplyAction="http://tempuri.org/IService/GiftListGetResponse")]
        GiftListDTO GiftListGet(int idGiftList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGet", ReplyAction="http://tempuri.org/IService/GiftListGetResponse")]
        System.Threading.Tasks.Task<GiftListDTO> GiftListGetAsync(int idGiftList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByClientEmail", ReplyAction="http://tempuri.org/IService/GiftListGetByClientEmailResponse")]
        GiftListDTO[] GiftListGetByClientEmail(string clientEmail);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByClientEmail", ReplyAction="http://tempuri.org/IService/GiftListGetByClientEmailResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetByClientEmailAsync(string clientEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByClientCpf", ReplyAction="http://tempuri.org/IService/GiftListGetByClientCpfResponse")]
        GiftListDTO[] GiftListGetByClientCpf(string clientCpfCnpj);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByClientCpf", ReplyAction="http://tempuri.org/IService/GiftListGetByClientCpfResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetByClientCpfAsync(string clientCpfCnpj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetType", ReplyAction="http://tempuri.org/IService/GiftListGetTypeResponse")]
        GiftListTypeDTO GiftListGetType(int giftListTypeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetType", ReplyAction="http://tempuri.org/IService/GiftListGetTypeResponse")]
        System.Threading.Tasks.Task<GiftListTypeDTO> GiftListGetTypeAsync(int giftListTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByCreatedDate", ReplyAction="http://tempuri.org/IService/GiftListGetByCreatedDateResponse")]
        GiftListDTO[] GiftListGetByCreatedDate(System.DateTime createdDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByCreatedDate", ReplyAction="http://tempuri.org/IService/GiftListGetByCreatedDateResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetByCreatedDateAsync(System.DateTime createdDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetAllFromCreatedDateAndId", ReplyAction="http://tempuri.org/IService/GiftListGetAllFromCreatedDateAndIdResponse")]
        GiftListDTO[] GiftListGetAllFromCreatedDateAndId(System.DateTime createdDate, System.Nullable<int> startingGiftListId, int topRows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetAllFromCreatedDateAndId", ReplyAction="http://tempuri.org/IService/GiftListGetAllFromCreatedDateAndIdResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetAllFromCreatedDateAndIdAsync(System.DateTime createdDate, System.Nullable<int> startingGiftListId, int topRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetAllBetweenEventDateIntervalAndId", ReplyAction="http://tempuri.org/IService/GiftListGetAllBetweenEventDateIntervalAndIdResponse")]
        GiftListDTO[] GiftListGetAllBetweenEventDateIntervalAndId(System.DateTime eventDateBegin, System.DateTime eventDateEnd, System.Nullable<int> startingGiftListId, int topRows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetAllBetweenEventDateIntervalAndId", ReplyAction="http://tempuri.org/IService/GiftListGetAllBetweenEventDateIntervalAndIdResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetAllBetweenEventDateIntervalAndIdAsync(System.DateTime eventDateBegin, System.DateTime eventDateEnd, System.Nullable<int> startingGiftListId, int topRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByModifiedDate", ReplyAction="http://tempuri.org/IService/GiftListGetByModifiedDateResponse")]
        GiftListDTO[] GiftListGetByModifiedDate(System.DateTime modifiedDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByModifiedDate", ReplyAction="http://tempuri.org/IService/GiftListGetByModifiedDateResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetByModifiedDateAsync(System.DateTime modifiedDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetAllFromModifiedDateAndId", ReplyAction="http://tempuri.org/IService/GiftListGetAllFromModifiedDateAndIdResponse")]
        GiftListDTO[] GiftListGetAllFromModifiedDateAndId(System.DateTime modifiedDate, System.Nullable<int> startingGiftListId, int topRows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetAllFromModifiedDateAndId", ReplyAction="http://tempuri.org/IService/GiftListGetAllFromModifiedDateAndIdResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetAllFromModifiedDateAndIdAsync(System.DateTime modifiedDate, System.Nullable<int> startingGiftListId, int topRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByGifted", ReplyAction="http://tempuri.org/IService/GiftListGetByGiftedResponse")]
        GiftListDTO[] GiftListGetByGifted(string gifted);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListGetByGifted", ReplyAction="http://tempuri.org/IService/GiftListGetByGiftedResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListGetByGiftedAsync(string gifted);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListInsertUpdate", ReplyAction="http://tempuri.org/IService/GiftListInsertUpdateResponse")]
        GiftListDTO GiftListInsertUpdate(GiftListDTO giftList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListInsertUpdate", ReplyAction="http://tempuri.org/IService/GiftListInsertUpdateResponse")]
        System.Threading.Tasks.Task<GiftListDTO> GiftListInsertUpdateAsync(GiftListDTO giftList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListV2Filters", ReplyAction="http://tempuri.org/IService/GiftListV2FiltersResponse")]
        GiftListDTO[] GiftListV2Filters(System.Nullable<int> giftListTypeId, System.Nullable<int> giftListId, System.Nullable<int> clientId, System.Nullable<System.DateTime> eventDateSince, System.Nullable<System.DateTime> eventDateUntil, System.Nullable<bool> isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListV2Filters", ReplyAction="http://tempuri.org/IService/GiftListV2FiltersResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListV2FiltersAsync(System.Nullable<int> giftListTypeId, System.Nullable<int> giftListId, System.Nullable<int> clientId, System.Nullable<System.DateTime> eventDateSince, System.Nullable<System.DateTime> eventDateUntil, System.Nullable<bool> isActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSearch", ReplyAction="http://tempuri.org/IService/GiftListSearchResponse")]
        GiftListDTO[] GiftListSearch(string clientName, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSearch", ReplyAction="http://tempuri.org/IService/GiftListSearchResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListSearchAsync(string clientName, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSearchWithSurname", ReplyAction="http://tempuri.org/IService/GiftListSearchWithSurnameResponse")]
        GiftListDTO[] GiftListSearchWithSurname(string clientName, string clientSurname, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSearchWithSurname", ReplyAction="http://tempuri.org/IService/GiftListSearchWithSurnameResponse")]
        System.Threading.Tasks.Task<GiftListDTO[]> GiftListSearchWithSurnameAsync(string clientName, string clientSurname, string eventLocation, string eventCity, System.Nullable<System.DateTime> eventDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListMemberInsertUpdate", ReplyAction="http://tempuri.org/IService/GiftListMemberInsertUpdateResponse")]
        GiftListMemberDTO[] GiftListMemberInsertUpdate(GiftListMemberDTO[] giftListMember);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListMemberInsertUpdate", ReplyAction="http://tempuri.org/IService/GiftListMemberInsertUpdateResponse")]
        System.Threading.Tasks.Task<GiftListMemberDTO[]> GiftListMemberInsertUpdateAsync(GiftListMemberDTO[] giftListMember);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListMemberDelete", ReplyAction="http://tempuri.org/IService/GiftListMemberDeleteResponse")]
        void GiftListMemberDelete(int GiftListMemberId, int GiftListId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListMemberDelete", ReplyAction="http://tempuri.org/IService/GiftListMemberDeleteResponse")]
        System.Threading.Tasks.Task GiftListMemberDeleteAsync(int GiftListMemberId, int GiftListId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuInsert", ReplyAction="http://tempuri.org/IService/GiftListSkuInsertResponse")]
        GiftListStockKeepingUnitDTO GiftListSkuInsert(GiftListStockKeepingUnitDTO giftListSku);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuInsert", ReplyAction="http://tempuri.org/IService/GiftListSkuInsertResponse")]
        System.Threading.Tasks.Task<GiftListStockKeepingUnitDTO> GiftListSkuInsertAsync(GiftListStockKeepingUnitDTO giftListSku);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuGet", ReplyAction="http://tempuri.org/IService/GiftListSkuGetResponse")]
        GiftListStockKeepingUnitDTO[] GiftListSkuGet(int idGiftList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuGet", ReplyAction="http://tempuri.org/IService/GiftListSkuGetResponse")]
        System.Threading.Tasks.Task<GiftListStockKeepingUnitDTO[]> GiftListSkuGetAsync(int idGiftList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuSetPurchased", ReplyAction="http://tempuri.org/IService/GiftListSkuSetPurchasedResponse")]
        void GiftListSkuSetPurchased(int giftListId, int skuId, int Quantity, System.Nullable<int> orderId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuSetPurchased", ReplyAction="http://tempuri.org/IService/GiftListSkuSetPurchasedResponse")]
        System.Threading.Tasks.Task GiftListSkuSetPurchasedAsync(int giftListId, int skuId, int Quantity, System.Nullable<int> orderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuDeleteByList", ReplyAction="http://tempuri.org/IService/GiftListSkuDeleteByListResponse")]
        void GiftListSkuDeleteByList(int giftListId, StockKeepingUnitQuantityDTO[] skuQuantity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuDeleteByList", ReplyAction="http://tempuri.org/IService/GiftListSkuDeleteByListResponse")]
        System.Threading.Tasks.Task GiftListSkuDeleteByListAsync(int giftListId, StockKeepingUnitQuantityDTO[] skuQuantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuDelete", ReplyAction="http://tempuri.org/IService/GiftListSkuDeleteResponse")]
        void GiftListSkuDelete(int giftListId, int skuId, int Quantity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftListSkuDelete", ReplyAction="http://tempuri.org/IService/GiftListSkuDeleteResponse")]
        System.Threading.Tasks.Task GiftListSkuDeleteAsync(int giftListId, int skuId, int Quantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardGet", ReplyAction="http://tempuri.org/IService/GiftCardGetResponse")]
        GiftCardDTO GiftCardGet(int Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardGet", ReplyAction="http://tempuri.org/IService/GiftCardGetResponse")]
        System.Threading.Tasks.Task<GiftCardDTO> GiftCardGetAsync(int Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardGetByRedeptionCode", ReplyAction="http://tempuri.org/IService/GiftCardGetByRedeptionCodeResponse")]
        GiftCardDTO GiftCardGetByRedeptionCode(string redeptionCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GiftCardGetByRedeptionCode", ReplyAction="http://tempuri.org/IService/GiftCardGetByRedeptionCodeResponse")]
        System.Threading.Tasks.Task<GiftCardDTO> GiftCardGetByRedeptionCodeAsync(string redeptionCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLogError", ReplyAction="http://tempuri.org/IService/IntegrationLogErrorResponse")]
        void IntegrationLogError(BriveVan.Vtex_Service.ErrorType errorType, string error);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLogError", ReplyAction="http://tempuri.org/IService/IntegrationLogErrorResponse")]
        System.Threading.Tasks.Task IntegrationLogErrorAsync(BriveVan.Vtex_Service.ErrorType errorType, string error);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLog", ReplyAction="http://tempuri.org/IService/IntegrationLogResponse")]
        void IntegrationLog(BriveVan.Vtex_Service.ErrorType errorType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLog", ReplyAction="http://tempuri.org/IService/IntegrationLogResponse")]
        System.Threading.Tasks.Task IntegrationLogAsync(BriveVan.Vtex_Service.ErrorType errorType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationErrorGetAllByErrorTypeAndId", ReplyAction="http://tempuri.org/IService/IntegrationErrorGetAllByErrorTypeAndIdResponse")]
        IntegrationErrorDTO[] IntegrationErrorGetAllByErrorTypeAndId(BriveVan.Vtex_Service.ErrorType errorType, System.Nullable<int> integrationErrorId, int topRows);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationErrorGetAllByErrorTypeAndId", ReplyAction="http://tempuri.org/IService/IntegrationErrorGetAllByErrorTypeAndIdResponse")]
        System.Threading.Tasks.Task<IntegrationErrorDTO[]> IntegrationErrorGetAllByErrorTypeAndIdAsync(BriveVan.Vtex_Service.ErrorType errorType, System.Nullable<int> integrationErrorId, int topRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLogEvent", ReplyAction="http://tempuri.org/IService/IntegrationLogEventResponse")]
        void IntegrationLogEvent(BriveVan.Vtex_Service.ErrorType errorType, string message, System.Nullable<int> orderId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLogEvent", ReplyAction="http://tempuri.org/IService/IntegrationLogEventResponse")]
        System.Threading.Tasks.Task IntegrationLogEventAsync(BriveVan.Vtex_Service.ErrorType errorType, string message, System.Nullable<int> orderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationInterfaceGetAll", ReplyAction="http://tempuri.org/IService/IntegrationInterfaceGetAllResponse")]
        IntegrationInterfaceDTO[] IntegrationInterfaceGetAll();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationInterfaceGetAll", ReplyAction="http://tempuri.org/IService/IntegrationInterfaceGetAllResponse")]
        System.Threading.Tasks.Task<IntegrationInterfaceDTO[]> IntegrationInterfaceGetAllAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLogErrorInsertUpdate", ReplyAction="http://tempuri.org/IService/IntegrationLogErrorInsertUpdateResponse")]
        void IntegrationLogErrorInsertUpdate(BriveVan.Vtex_Service.ErrorType errorType, string instance, string error, string errorDetail);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationLogErrorInsertUpdate", ReplyAction="http://tempuri.org/IService/IntegrationLogErrorInsertUpdateResponse")]
        System.Threading.Tasks.Task IntegrationLogErrorInsertUpdateAsync(BriveVan.Vtex_Service.ErrorType errorType, string instance, string error, string errorDetail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationErrorCheckInstanceExists", ReplyAction="http://tempuri.org/IService/IntegrationErrorCheckInstanceExistsResponse")]
        bool IntegrationErrorCheckInstanceExists(BriveVan.Vtex_Service.ErrorType errorType, string instance);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/IntegrationErrorCheckInstanceExists", ReplyAction="http://tempuri.org/IService/IntegrationErrorCheckInstanceExistsResponse")]
        System.Threading.Tasks.Task<bool> IntegrationErrorCheckInstanceExistsAsync(BriveVan.Vtex_Service.ErrorType errorType, string instance);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateNotifyShipping", ReplyAction="http://tempuri.org/IService/UpdateNotifyShippingResponse")]
        void UpdateNotifyShipping(OrderInvoiceDTO OrderInvoice);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateNotifyShipping", ReplyAction="http://tempuri.org/IService/UpdateNotifyShippingResponse")]
        System.Threading.Tasks.Task UpdateNotifyShippingAsync(OrderInvoiceDTO OrderInvoice);
    }
}
