/*
 * Holds one grid row as a flat set of settable properties, each starting with a default that is
 * never null for strings: identifiers, customer and product text, dates, day counters, money and
 * hour totals, and four groups of sixteen numbered slots for dates, numbers, text and flags. The
 * class has no behaviour of its own. Whatever fills it sets the properties after construction, and
 * any property it leaves alone keeps the default written beside it.
 */
namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Every string property starts as string.Empty, so reading a text column gives an empty string
    /// rather than null unless a caller assigns null itself. Dates follow two conventions: some are
    /// non-nullable and start at DateTime.MinValue, others are DateTime? and start at null.
    /// </summary>
    public class Manutencao_Ordem_Servico_Sintetico_GridCol
    {
        /// <summary>
        /// Starts at int.MinValue rather than 0, so a row whose ID was never assigned can be told
        /// apart from one holding a real value of 0. Readers must test for int.MinValue, not 0.
        /// </summary>
        public int GridCol_ID_OS { get; set; } = int.MinValue;
        public string GridCol_Pkey_OS { get; set; } = string.Empty;
        public string GridCol_Oser_Cust_Fkey { get; set; } = string.Empty;
        public string GridCol_Oser_Prod_Fkey { get; set; } = string.Empty;
        public string GridCol_Numero_OS { get; set; } = string.Empty;
        /// <summary>
        /// Abertura is non-nullable and uses DateTime.MinValue for "not set", while Encerramento
        /// below uses null. A check for an unset date has to use the convention that matches each
        /// property.
        /// </summary>
        public System.DateTime GridCol_Abertura { get; set; } = System.DateTime.MinValue;
        /// <summary>
        /// Possui_Eventos and Possui_Anexos are ints starting at 0, not bools. Nothing here limits
        /// them to 0 or 1, so any integer a caller assigns is kept.
        /// </summary>
        public int GridCol_Possui_Eventos { get; set; } = 0;
        public int GridCol_Possui_Anexos { get; set; } = 0;
        public System.DateTime? GridCol_Encerramento { get; set; } = null;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Cliente_Cidade { get; set; } = string.Empty;
        public string GridCol_Cliente_UF { get; set; } = string.Empty;
        public string GridCol_Produto_Objeto_OS { get; set; } = string.Empty;
        public string GridCol_Produto_Objeto_OS_Cod { get; set; } = string.Empty;
        /// <summary>
        /// The quantity defaults to decimal.MinValue rather than 0, so an unassigned quantity can
        /// be told apart from a real zero. Summing or showing it without a check would produce a
        /// very large negative number.
        /// </summary>
        public decimal GridCol_Produto_Objeto_OS_Quantidade { get; set; } = decimal.MinValue;
        public string GridCol_Tipo { get; set; } = string.Empty;
        public string GridCol_Status { get; set; } = string.Empty;
        public string GridCol_Assunto { get; set; } = string.Empty;
        public string GridCol_Veiculo { get; set; } = string.Empty;
        public string GridCol_Nota_Fiscal_Obs_NF { get; set; } = string.Empty;
        public string GridCol_Criticidade { get; set; } = string.Empty;
        public string GridCol_Defeito { get; set; } = string.Empty;
        public string GridCol_Causa_Defeito { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Preferencial { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Preferencial_UF { get; set; } = string.Empty;
        public string GridCol_Tipo_Produto { get; set; } = string.Empty;
        public string GridCol_Numero_Serie { get; set; } = string.Empty;
        public string GridCol_Codigo_Cliente { get; set; } = string.Empty;
        public string GridCol_Sintoma { get; set; } = string.Empty;
        public string GridCol_NF_1_Compra { get; set; } = string.Empty;
        public string GridCol_NF_1_Compra_Site { get; set; } = string.Empty;
        /// <summary>
        /// Like the other DateTime? properties, this one stays null until assigned, so formatting
        /// it needs a null check.
        /// </summary>
        public System.DateTime? GridCol_NF_1_Compra_Emissao { get; set; } = null;
        public string GridCol_Cliente_Regiao { get; set; } = string.Empty;
        public string GridCol_Emitido_Por { get; set; } = string.Empty;
        public string GridCol_Terceiro_Executante { get; set; } = string.Empty;
        public string GridCol_Responsavel { get; set; } = string.Empty;
        public string GridCol_Vendedor { get; set; } = string.Empty;
        public System.DateTime? GridCol_Ult_Evento_Data { get; set; } = null;
        /// <summary>
        /// Ult_Evento_Dias is a plain int starting at 0 and is not derived from Ult_Evento_Data
        /// here. Keeping the two consistent is up to whatever sets them.
        /// </summary>
        public int GridCol_Ult_Evento_Dias { get; set; } = 0;
        public string GridCol_Ult_Evento_Memo { get; set; } = string.Empty;
        public bool GridCol_Garantia { get; set; } = false;
        /// <summary>
        /// Money and hour totals all start at 0, unlike the quantity above. An unset total
        /// therefore looks exactly like a real zero.
        /// </summary>
        public decimal GridCol_Total_Real { get; set; } = 0;
        public decimal GridCol_Total_Previsto { get; set; } = 0;
        public decimal GridCol_Horas_Previstas { get; set; } = 0;
        public decimal GridCol_Horas_Realizadas { get; set; } = 0;
        public System.DateTime? GridCol_Data_Retirada { get; set; } = null;
        public decimal GridCol_Retirada_30d { get; set; } = 0;
        public decimal GridCol_Total_Faturamento { get; set; } = 0;
        public decimal GridCol_Total_Lucro { get; set; } = 0;
        public decimal GridCol_Total_Real_Impr_S { get; set; } = 0;
        public decimal GridCol_Total_Prev_Impre_S { get; set; } = 0;
        public decimal GridCol_Terceiro_Valor { get; set; } = 0;
        /// <summary>
        /// First of sixteen nullable DateTime slots numbered 01 to 16. The numeric, varchar and bit
        /// groups below each also have exactly sixteen members, with two-digit zero-padded
        /// suffixes.
        /// </summary>
        public System.DateTime? GridCol_osext_datetime_01 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_02 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_03 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_04 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_05 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_06 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_07 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_08 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_09 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_10 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_11 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_12 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_13 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_14 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_15 { get; set; } = null;
        public System.DateTime? GridCol_osext_datetime_16 { get; set; } = null;
        /// <summary>
        /// Sixteen decimal slots, each starting at 0, so an unset slot reads as zero.
        /// </summary>
        public decimal GridCol_osext_numeric_01 { get; set; } = 0;
        public decimal GridCol_osext_numeric_02 { get; set; } = 0;
        public decimal GridCol_osext_numeric_03 { get; set; } = 0;
        public decimal GridCol_osext_numeric_04 { get; set; } = 0;
        public decimal GridCol_osext_numeric_05 { get; set; } = 0;
        public decimal GridCol_osext_numeric_06 { get; set; } = 0;
        public decimal GridCol_osext_numeric_07 { get; set; } = 0;
        public decimal GridCol_osext_numeric_08 { get; set; } = 0;
        public decimal GridCol_osext_numeric_09 { get; set; } = 0;
        public decimal GridCol_osext_numeric_10 { get; set; } = 0;
        public decimal GridCol_osext_numeric_11 { get; set; } = 0;
        public decimal GridCol_osext_numeric_12 { get; set; } = 0;
        public decimal GridCol_osext_numeric_13 { get; set; } = 0;
        public decimal GridCol_osext_numeric_14 { get; set; } = 0;
        public decimal GridCol_osext_numeric_15 { get; set; } = 0;
        public decimal GridCol_osext_numeric_16 { get; set; } = 0;
        /// <summary>
        /// Sixteen text slots, each starting as an empty string.
        /// </summary>
        public string GridCol_osext_varchar_01 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_02 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_03 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_04 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_05 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_06 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_07 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_08 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_09 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_10 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_11 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_12 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_13 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_14 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_15 { get; set; } = string.Empty;
        public string GridCol_osext_varchar_16 { get; set; } = string.Empty;
        /// <summary>
        /// Sixteen bool slots, each starting as false.
        /// </summary>
        public bool GridCol_osext_bit_01 { get; set; } = false;
        public bool GridCol_osext_bit_02 { get; set; } = false;
        public bool GridCol_osext_bit_03 { get; set; } = false;
        public bool GridCol_osext_bit_04 { get; set; } = false;
        public bool GridCol_osext_bit_05 { get; set; } = false;
        public bool GridCol_osext_bit_06 { get; set; } = false;
        public bool GridCol_osext_bit_07 { get; set; } = false;
        public bool GridCol_osext_bit_08 { get; set; } = false;
        public bool GridCol_osext_bit_09 { get; set; } = false;
        public bool GridCol_osext_bit_10 { get; set; } = false;
        public bool GridCol_osext_bit_11 { get; set; } = false;
        public bool GridCol_osext_bit_12 { get; set; } = false;
        public bool GridCol_osext_bit_13 { get; set; } = false;
        public bool GridCol_osext_bit_14 { get; set; } = false;
        public bool GridCol_osext_bit_15 { get; set; } = false;
        public bool GridCol_osext_bit_16 { get; set; } = false;
        /// <summary>
        /// Agendado is an int defaulting to 0, not a bool, and is not limited to 0 or 1.
        /// </summary>
        public int GridCol_Agendado { get; set; } = 0;
    }
}
