/*
 * These types hold the pieces of information carried by a barcode. The outer class has only an
 * empty constructor. The nested BarcodeInfo holds a TipoInfo value that names the kind of content,
 * along with typed slots for product, quantity, storage, volume and shipment identifiers, and ten
 * generic text and number fields. Each property starts at a sentinel rather than a real value.
 * Strings start empty, integers at int.MinValue and doubles at double.MinValue, so a reader can
 * tell which slots were never filled.
 */
namespace CALTARIX.Std.Componentes
{
    public class CALTARIXBarcode
    {
        public CALTARIXBarcode()
        { }
        public class BarcodeInfo
        {
            /// <summary>
            /// Codes 1 to 5 identify a product in different ways. Codes from 50 up cover
            /// quantities, unit values and warehouse, volume and shipment identifiers. Indefinido
            /// (0) is the default for a barcode with no known kind.
            /// </summary>
            public enum TipoInfo
            {
                Indefinido = 0,
                // Produtos / Item Almoxarifado
                Produto_Codigo = 1,
                Produto_Codigo_Resumido = 2,
                Produto_GTIN = 3,
                Produto_Codigo_Fabricante = 4,
                Produto_Localizacao = 5,
                Quantidade = 50,
                Unitario = 51,
                ID_Almoxarifado = 52,
                ID_Fiou_Volume = 53,
                ID_Romaneio_Embarque = 54,
            }
            public TipoInfo Tipo { get; set; } = TipoInfo.Indefinido;
            /// <summary>
            /// int.MinValue marks this and the other integer identifiers as not set, since zero
            /// could be a real value.
            /// </summary>
            public int ID { get; set; } = int.MinValue;
            public string Almx_ID { get; set; } = string.Empty;
            public int Fiov_Contador { get; set; } = int.MinValue;
            public int Roemb_id { get; set; } = int.MinValue;


            public string Produto_Codigo { get; set; } = string.Empty;
            public int Produto_Codigo_Resumido { get; set; } = int.MinValue;
            public string Produto_GTIN { get; set; } = string.Empty;
            public string Produto_Codigo_Fabricante { get; set; } = string.Empty;
            public string Produto_Localizacao { get; set; } = string.Empty;
            /// <summary>
            /// double.MinValue marks these numeric slots as empty, so a real quantity or unit value
            /// of zero is not mistaken for a missing one.
            /// </summary>
            public double Quantidade { get; set; } = double.MinValue;
            public double Unitario { get; set; } = double.MinValue;


            /// <summary>
            /// The generic text and number slots carry extra values without a dedicated property.
            /// They start with the same empty-string and double.MinValue sentinels.
            /// </summary>
            public string Texto_01 { get; set; } = string.Empty;
            public string Texto_02 { get; set; } = string.Empty;
            public string Texto_03 { get; set; } = string.Empty;
            public string Texto_04 { get; set; } = string.Empty;
            public string Texto_05 { get; set; } = string.Empty;
            public string Texto_06 { get; set; } = string.Empty;
            public string Texto_07 { get; set; } = string.Empty;
            public string Texto_08 { get; set; } = string.Empty;
            public string Texto_09 { get; set; } = string.Empty;
            public string Texto_10 { get; set; } = string.Empty;

            public double Numero_01 { get; set; } = double.MinValue;
            public double Numero_02 { get; set; } = double.MinValue;
            public double Numero_03 { get; set; } = double.MinValue;
            public double Numero_04 { get; set; } = double.MinValue;
            public double Numero_05 { get; set; } = double.MinValue;
            public double Numero_06 { get; set; } = double.MinValue;
            public double Numero_07 { get; set; } = double.MinValue;
            public double Numero_08 { get; set; } = double.MinValue;
            public double Numero_09 { get; set; } = double.MinValue;
            public double Numero_10 { get; set; } = double.MinValue;
        }
    }
}
