/*
 * Holds the data read from a barcode in the nested BarcodeInfo record, whose Tipo says what kind
 * of value was read. Unset numbers start at their type's minimum and unset texts at empty, so a
 * stored zero still counts as a real value.
 */
namespace CALTARIX.Std.Componentes
{
    public class CALTARIXBarcode
    {
        public class BarcodeInfo
        {
            /// <summary>
            /// Each member has an explicit number, so adding one leaves the others unchanged;
            /// product kinds use 1 to 5, and quantity, price and identifier kinds start at 50.
            /// </summary>
            public enum TipoInfo
            {
                Indefinido = 0,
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

            /// <summary>
            /// These start at int.MinValue rather than 0, so test for that value to know whether
            /// one was filled.
            /// </summary>
            public int ID { get; set; } = int.MinValue;
            public string Almx_ID { get; set; } = string.Empty;
            public int Fiov_Contador { get; set; } = int.MinValue;
            public int Roemb_id { get; set; } = int.MinValue;


            /// <summary>
            /// Tipo has no initializer, so a new instance reports Indefinido (0).
            /// </summary>
            public BarcodeInfo.TipoInfo Tipo { get; set; }
            public string Produto_Codigo { get; set; } = string.Empty;
            public int Produto_Codigo_Resumido { get; set; } = int.MinValue;
            public string Produto_GTIN { get; set; } = string.Empty;
            public string Produto_Codigo_Fabricante { get; set; } = string.Empty;
            public string Produto_Localizacao { get; set; } = string.Empty;
            /// <summary>
            /// Quantidade and Unitario start at double.MinValue; compare with it, not with 0,
            /// before using them.
            /// </summary>
            public double Quantidade { get; set; } = double.MinValue;
            public double Unitario { get; set; } = double.MinValue;

            /// <summary>
            /// The generic text slots start empty, never null.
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

            /// <summary>
            /// The generic number slots use the same double.MinValue marker for "not filled".
            /// </summary>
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
