/*
 * Holds the transport data of an invoice in flat form: freight type, a customer-pickup flag, two
 * document fields, quantity and weights, the address split into plain strings, plate and plate
 * state, volume brand, species and numbering, RNTC, and the driver's name and RG. Unlike
 * clsNota_Fiscal_Propria_Transporte, it has no constructor, no related objects and no conversion.
 * Quantidade is a decimal stored as given.
 */
#region Bibliotecas
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
#endregion

namespace BriveVan.Objetos
{
    #region Classe "clsNota_Fiscal_Propria_Transporte_Gravado"
    /// <summary>
    /// Classe de Gravação Itens.
    /// </summary>
    public class clsNota_Fiscal_Propria_Transporte_Gravado
    {
        #region Campos
        public bool Cliente_Retira { get; set; }

        public string Tipo_Frete { get; set; } = string.Empty;

        public string Documento_1 { get; set; } = string.Empty;

        public string Documento_2 { get; set; } = string.Empty;

        /// <summary>
        /// Decimal values start at 0.
        /// </summary>
        public decimal Quantidade { get; set; }

        public decimal Peso_Bruto { get; set; }

        public decimal Peso_Liquido { get; set; }

        public string Logradouro { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Complemento { get; set; } = string.Empty;

        public string Bairro { get; set; } = string.Empty;

        public string CEP { get; set; } = string.Empty;

        public string Cidade { get; set; } = string.Empty;

        public string UF { get; set; } = string.Empty;

        public string RNTC { get; set; } = string.Empty;

        public string Placa { get; set; } = string.Empty;

        public string Placa_UF { get; set; } = string.Empty;

        public string Marca { get; set; } = string.Empty;

        public string Especie { get; set; } = string.Empty;

        public string Numeros { get; set; } = string.Empty;

        public string Motorista_Nome { get; set; } = string.Empty;

        public string Motorista_RG { get; set; } = string.Empty;
        #endregion
    }
    #endregion
}
