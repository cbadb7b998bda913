// Written from its callers: the data classes of the catalogue web service's contract (IService.Contrato_Servico.cs, ServiceClient.cs) that
// no part holds, beside the three that IService.cs holds (IntegrationDTO, IntegrationWarehouseDTO, OrderDTO).
// Each holds only the members its callers use: the FENVETOR VTEX/SOAP classes (vtexProduto, vtexSku, vtexImagem, vtexEstoque)
// and ServiceClient's out-parameter operations. Their data-contract namespace is the one IService.cs's classes carry; the
// request/response wrappers are those of the operations' actions (http://tempuri.org/IService/<operation>).
// A class that its callers only name, as a parameter, result or OrderDTO member type, stands empty.
namespace BriveVan.Vtex_Service
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Both strings are const, so the compiler copies them into every attribute that names them;
    /// changing either one changes the XML names of every class below that uses it, and the
    /// service's elements then no longer bind to them.
    /// </summary>
    internal static class Contratos
    {
        public const string Namespace = "http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts";
        /// <summary>
        /// Used as both the wrapper namespace and each body member's namespace in the message
        /// contracts at the end, so the wrapper element and the parameters inside it share this
        /// namespace.
        /// </summary>
        public const string Operacoes = "http://tempuri.org/";
    }

    // No caller names a value of it: the integration log operations only take it.
    public enum ErrorType
    {
    }

    // vtexProduto: read with ProductGet, changed and sent back with ProductInsertUpdate; what it does not set travels on in ExtensionData.
    [DataContract(Namespace = Contratos.Namespace)]
    public class ProductDTO : IExtensibleDataObject
    {
        /// <summary>
        /// This is not a data member itself: the serializer fills it on read with every element
        /// that has no matching property and writes those back on send. It only carries them when
        /// the object sent is the same one that was read, and a freshly built ProductDTO has it
        /// null.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// A null Id is written as a nil element rather than left out, because EmitDefaultValue
        /// keeps its default of true.
        /// </summary>
        [DataMember] public int? Id { get; set; }
        /// <summary>
        /// With no Order given, the serializer writes members in alphabetical order of their names,
        /// not in declaration order. The element name is the property name exactly as spelled, so a
        /// rename changes both the element and its place in the sequence.
        /// </summary>
        [DataMember] public string Name { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string DescriptionShort { get; set; }
        [DataMember] public string KeyWords { get; set; }
        [DataMember] public string MetaTagDescription { get; set; }
        [DataMember] public string LinkId { get; set; }
        [DataMember] public string RefId { get; set; }
        [DataMember] public string TaxCode { get; set; }
        [DataMember] public int? CategoryId { get; set; }
        [DataMember] public int? BrandId { get; set; }
        [DataMember] public int? SupplierId { get; set; }
        [DataMember] public System.DateTime? ReleaseDate { get; set; }
        /// <summary>
        /// The bool members are not nullable, so a value that is never set still goes out as false.
        /// </summary>
        [DataMember] public bool ShowWithoutStock { get; set; }
        [DataMember] public bool IsVisible { get; set; }
        [DataMember] public bool IsActive { get; set; }
    }

    // vtexSku: read with StockKeepingUnitGet, changed and sent back with StockKeepingUnitInsertUpdate; vtexEstoque and vtexImagem read its Id.
    [DataContract(Namespace = Contratos.Namespace)]
    public class StockKeepingUnitDTO : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int? Id { get; set; }
        [DataMember] public int? ProductId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public string RefId { get; set; }
        [DataMember] public string ManufacturerCode { get; set; }
        [DataMember] public bool IsActive { get; set; }
        [DataMember] public bool IsAvaiable { get; set; }
        [DataMember] public bool IsKit { get; set; }
        /// <summary>
        /// Like the other decimal and bool members, a price that is not set is sent as 0 rather
        /// than as nil.
        /// </summary>
        [DataMember] public decimal CostPrice { get; set; }
        [DataMember] public decimal ListPrice { get; set; }
        [DataMember] public decimal Price { get; set; }
        [DataMember] public decimal RewardValue { get; set; }
        [DataMember] public decimal Height { get; set; }
        [DataMember] public decimal Length { get; set; }
        [DataMember] public decimal Width { get; set; }
        [DataMember] public decimal WeightKg { get; set; }
        [DataMember] public decimal CubicWeight { get; set; }
        [DataMember] public decimal RealHeight { get; set; }
        [DataMember] public decimal RealLength { get; set; }
        [DataMember] public decimal RealWidth { get; set; }
        [DataMember] public decimal RealWeightKg { get; set; }
        [DataMember] public int? ModalId { get; set; }
        [DataMember] public int? CommercialConditionId { get; set; }
        /// <summary>
        /// Unlike EstimatedDateArrival, this date cannot be null, so when left unset it is sent as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] public System.DateTime DateUpdated { get; set; }
        [DataMember] public System.DateTime? EstimatedDateArrival { get; set; }
        /// <summary>
        /// Each entry becomes its own StockKeepingUnitEanDTO child element. A null array is sent as
        /// nil and an empty one as an element with no children.
        /// </summary>
        [DataMember] public StockKeepingUnitEanDTO[] StockKeepingUnitEans { get; set; }
    }

    // vtexSku: the unit's one bar code.
    [DataContract(Namespace = Contratos.Namespace)]
    public class StockKeepingUnitEanDTO
    {
        /// <summary>
        /// This class does not implement IExtensibleDataObject, so any element the service sends
        /// beside Ean is dropped when it is read.
        /// </summary>
        [DataMember] public string Ean { get; set; }
    }

    // vtexImagem: one image file of the unit, sent with ImageInsertUpdate.
    [DataContract(Namespace = Contratos.Namespace)]
    public class ImageDTO
    {
        /// <summary>
        /// ImageDTO is not extensible either, so only these nine members are read or written. A
        /// unit id that is not set is sent as nil.
        /// </summary>
        [DataMember] public int? StockKeepingUnitId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Label { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string Tag { get; set; }
        [DataMember] public string Url { get; set; }
        [DataMember] public string FileLocation { get; set; }
        /// <summary>
        /// IsMain and DateLastModified are value types, sent as false and DateTime.MinValue when
        /// never set.
        /// </summary>
        [DataMember] public bool IsMain { get; set; }
        [DataMember] public System.DateTime DateLastModified { get; set; }
    }

    /// <summary>
    /// Without a Name, the contract name is the class name, so renaming the class changes the type
    /// name the serializer expects. With no data members and no ExtensionData, any such element is
    /// read into an object that keeps none of its content.
    /// </summary>
    [DataContract(Namespace = Contratos.Namespace)]
    public class AddressDTO
    {
    }

    // AddressGetByClientIdV2's result: the numbered name is the generator's for a second "AddressDTO" of another contract
    // namespace, which its callers do not tell.
    [DataContract(Name = "AddressDTO")]
    public class AddressDTO2
    {
    }

    /// <summary>
    /// AddressOrderDTO and every class after it down to ZipCodeDTO follow the same rule: the class
    /// name is the contract name, so these names must stay as they are for the service's elements
    /// to bind.
    /// </summary>
    [DataContract(Namespace = Contratos.Namespace)]
    public class AddressOrderDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class BrandDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class CategoryDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class ClientDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class FieldDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class FreightDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class FreightStockKeepingUnitContextDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class FreightStockKeepingUnitDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class GiftCardDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class GiftCardTransactionItemDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class GiftListDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class GiftListMemberDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class GiftListStockKeepingUnitDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class GiftListTypeDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class IntegrationErrorDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class IntegrationInterfaceDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class NewsletterDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class OrderDeliveryDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class OrderDiscountDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class OrderInteractionDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class OrderInvoiceDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class OrderPaymentDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class OrderStatusDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class PaymentDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class ProductFieldIdDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class ProductFieldNameDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class ServiceDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class ServicePriceDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class StockKeepingUnitComplementDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class StockKeepingUnitFieldNameDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class StockKeepingUnitKitDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class StockKeepingUnitQuantityDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class StockKeepingUnitServiceDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class StoreDTO
    {
    }

    [DataContract(Namespace = Contratos.Namespace)]
    public class WareHouseIStockableDTO
    {
    }

    /// <summary>
    /// ZipCodeDTO is the last data class. The classes that follow are message contracts, which
    /// shape whole SOAP bodies rather than single values.
    /// </summary>
    [DataContract(Namespace = Contratos.Namespace)]
    public class ZipCodeDTO
    {
    }

    // ServiceClient.StockKeepingUnitKitInsertUpdate(..., out int? stockKeepingUnitKitId): the operation's request and its response (result and the new id).
    [MessageContract(WrapperName = "StockKeepingUnitKitInsertUpdate", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class StockKeepingUnitKitInsertUpdateRequest
    {
        /// <summary>
        /// With IsWrapped true, the body is one element named by WrapperName in WrapperNamespace,
        /// and each MessageBodyMember is a child named after its field. The lower-case field name
        /// is therefore the parameter name on the wire.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public StockKeepingUnitKitDTO stockKeepingUnitKit;
    }

    /// <summary>
    /// The reply wrapper is the operation name with Response appended, in the same namespace as the
    /// request.
    /// </summary>
    [MessageContract(WrapperName = "StockKeepingUnitKitInsertUpdateResponse", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class StockKeepingUnitKitInsertUpdateResponse
    {
        /// <summary>
        /// Order fixes the child sequence: the operation's result comes first at 0 and the out
        /// parameter second at 1, instead of the alphabetical rule that data contracts use.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public StockKeepingUnitKitDTO StockKeepingUnitKitInsertUpdateResult;
        /// <summary>
        /// This is int? rather than int, so a nil element in the reply becomes null instead of
        /// failing deserialization.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 1)] public int? stockKeepingUnitKitId;
    }

    // ServiceClient.ServiceInsertUpdate(..., out int? serviceId): the operation's request and its response (result and the new id).
    [MessageContract(WrapperName = "ServiceInsertUpdate", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class ServiceInsertUpdateRequest
    {
        /// <summary>
        /// This has the same shape as the kit request: one body member at Order 0, named after the
        /// operation's parameter.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public ServiceDTO service;
    }

    [MessageContract(WrapperName = "ServiceInsertUpdateResponse", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class ServiceInsertUpdateResponse
    {
        /// <summary>
        /// The field name is the operation name plus Result, which is the element the reply puts
        /// first.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public ServiceDTO ServiceInsertUpdateResult;
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 1)] public int? serviceId;
    }

    // ServiceClient.ServicePriceInsertUpdate(..., out int? servicePriceId): the operation's request and its response (result and the new id).
    [MessageContract(WrapperName = "ServicePriceInsertUpdate", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class ServicePriceInsertUpdateRequest
    {
        /// <summary>
        /// ServicePriceDTO has no data members, so when the object passed is not null this body
        /// holds an empty servicePrice element.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public ServicePriceDTO servicePrice;
    }

    [MessageContract(WrapperName = "ServicePriceInsertUpdateResponse", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class ServicePriceInsertUpdateResponse
    {
        /// <summary>
        /// The result's type has no members, so of the two children only the id at Order 1 carries
        /// data the caller can read.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public ServicePriceDTO ServicePriceInsertUpdateResult;
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 1)] public int? servicePriceId;
    }

    // ServiceClient.StockKeepingUnitServiceInsertUpdate(..., out int? stockKeepingUnitServiceId): the operation's request and its response (result and the new id).
    [MessageContract(WrapperName = "StockKeepingUnitServiceInsertUpdate", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class StockKeepingUnitServiceInsertUpdateRequest
    {
        /// <summary>
        /// The field name stockKeepingUnitService is the request's child element, and renaming the
        /// field renames that element.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public StockKeepingUnitServiceDTO stockKeepingUnitService;
    }

    [MessageContract(WrapperName = "StockKeepingUnitServiceInsertUpdateResponse", WrapperNamespace = Contratos.Operacoes, IsWrapped = true)]
    public class StockKeepingUnitServiceInsertUpdateResponse
    {
        /// <summary>
        /// As in the other three responses, Order 0 and Order 1 put the result before the id.
        /// </summary>
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 0)] public StockKeepingUnitServiceDTO StockKeepingUnitServiceInsertUpdateResult;
        [MessageBodyMember(Namespace = Contratos.Operacoes, Order = 1)] public int? stockKeepingUnitServiceId;
    }
}
