/*
 * Holds one row of service-order data as a flat set of auto-properties, with no methods, no
 * constructor logic and no validation of its own. Every property has an initializer, so a fresh
 * instance never holds null strings. A value left untouched can be recognized by its default:
 * empty string, zero, false, null, or a MinValue sentinel. Instances share no state, and
 * properties may be set in any order, since no setter reads or changes another.
 */
using System;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Each setter stores exactly what it is given. Nothing derived, such as totals or day counts,
    /// is recomputed here, so any relation between fields must be kept by the code that fills the
    /// object.
    /// </summary>
    public class Manutencao_Ordem_Servico_Sintetico_GridCol
    {
        /// <summary>
        /// Starts at int.MinValue rather than 0, so a reader can compare against int.MinValue to
        /// see that no identifier was assigned.
        /// </summary>
        public int GridCol_ID_OS { get; set; } = int.MinValue;
        public string GridCol_Pkey_OS { get; set; } = string.Empty;
        public string GridCol_Oser_Cust_Fkey { get; set; } = string.Empty;
        public string GridCol_Oser_Prod_Fkey { get; set; } = string.Empty;
        /// <summary>
        /// These two are int, not bool, and start at 0. The class puts no limit on their range, so
        /// any integer a caller stores is kept as is.
        /// </summary>
        public int GridCol_Possui_Eventos { get; set; } = 0;
        public int GridCol_Possui_Anexos { get; set; } = 0;
        public string GridCol_Numero_OS { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the nullable dates below, the opening date is a plain DateTime and cannot be
        /// null, so an unset value shows up as DateTime.MinValue.
        /// </summary>
        public DateTime GridCol_Abertura { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Null means no closing date was set. The class does not check that a closing date, when
        /// given, comes after the opening date.
        /// </summary>
        public DateTime? GridCol_Encerramento { get; set; } = null;
        public string GridCol_Tipo { get; set; } = string.Empty;
        public string GridCol_Status { get; set; } = string.Empty;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Cliente_Cidade { get; set; } = string.Empty;
        public string GridCol_Cliente_UF { get; set; } = string.Empty;
        public string GridCol_Produto_Objeto_OS { get; set; } = string.Empty;
        public string GridCol_Produto_Objeto_OS_Cod { get; set; } = string.Empty;
        /// <summary>
        /// Quantity defaults to decimal.MinValue, not 0, so an unset quantity differs from a real
        /// zero. Code that sums or shows this field has to screen out that sentinel, since adding
        /// it to a total of 5 still gives a value near decimal.MinValue.
        /// </summary>
        public decimal GridCol_Produto_Objeto_OS_Quantidade { get; set; } = decimal.MinValue;
        public string GridCol_Assunto { get; set; } = string.Empty;
        /// <summary>
        /// Apart from the quantity above, every decimal in the named fields starts at 0.00M, so an
        /// untouched row adds nothing when rows are summed.
        /// </summary>
        public decimal GridCol_Total_Real { get; set; } = 0.00M;
        public decimal GridCol_Total_Previsto { get; set; } = 0.00M;
        public decimal GridCol_Horas_Previstas { get; set; } = 0.00M;
        public decimal GridCol_Horas_Realizadas { get; set; } = 0.00M;
        public string GridCol_Veiculo { get; set; } = string.Empty;
        public string GridCol_Nota_Fiscal_Obs_NF { get; set; } = string.Empty;
        public string GridCol_Criticidade { get; set; } = string.Empty;
        public DateTime? GridCol_Data_Retirada { get; set; } = null;
        public decimal GridCol_Retirada_30d { get; set; } = 0.00M;
        public string GridCol_Defeito { get; set; } = string.Empty;
        public string GridCol_Causa_Defeito { get; set; } = string.Empty;
        public decimal GridCol_Total_Faturamento { get; set; } = 0.00M;
        public string GridCol_Fornecedor_Preferencial { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Preferencial_UF { get; set; } = string.Empty;
        public decimal GridCol_Total_Lucro { get; set; } = 0.00M;
        public decimal GridCol_Total_Real_Impr_S { get; set; } = 0.00M;
        public decimal GridCol_Total_Prev_Impre_S { get; set; } = 0.00M;
        public string GridCol_Tipo_Produto { get; set; } = string.Empty;
        public string GridCol_Numero_Serie { get; set; } = string.Empty;
        public string GridCol_Codigo_Cliente { get; set; } = string.Empty;
        public string GridCol_Sintoma { get; set; } = string.Empty;
        public string GridCol_NF_1_Compra { get; set; } = string.Empty;
        public string GridCol_NF_1_Compra_Site { get; set; } = string.Empty;
        public string GridCol_Cliente_Regiao { get; set; } = string.Empty;
        public string GridCol_Emitido_Por { get; set; } = string.Empty;
        public string GridCol_Terceiro_Executante { get; set; } = string.Empty;
        public decimal GridCol_Terceiro_Valor { get; set; } = 0.00M;
        public DateTime? GridCol_NF_1_Compra_Emissao { get; set; } = null;
        public string GridCol_Responsavel { get; set; } = string.Empty;
        public string GridCol_Vendedor { get; set; } = string.Empty;
        /// <summary>
        /// The last-event date and the day count below have independent setters. Storing a date
        /// here does not fill in the day count, which stays 0 until it is set itself.
        /// </summary>
        public DateTime? GridCol_Ult_Evento_Data { get; set; } = null;
        public int GridCol_Ult_Evento_Dias { get; set; } = 0;
        public string GridCol_Ult_Evento_Memo { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to false, so a value that was never set reads the same as an explicit false; a
        /// plain bool has no third state for unknown.
        /// </summary>
        public bool GridCol_Garantia { get; set; } = false;

        /// <summary>
        /// Sixteen string extension slots, numbered 01 to 16. They are separate properties rather
        /// than an array, so reaching one by index requires its name, and adding a seventeenth
        /// means adding a property. The same layout repeats below for dates, numbers and flags.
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
        /// The date slots are nullable, so an unset slot stays null instead of taking
        /// DateTime.MinValue the way the opening date does.
        /// </summary>
        public DateTime? GridCol_osext_datetime_01 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_02 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_03 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_04 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_05 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_06 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_07 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_08 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_09 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_10 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_11 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_12 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_13 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_14 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_15 { get; set; } = null;
        public DateTime? GridCol_osext_datetime_16 { get; set; } = null;

        /// <summary>
        /// The numeric slots start at 0.00M, so an unused slot cannot be told apart from a stored
        /// zero.
        /// </summary>
        public decimal GridCol_osext_numeric_01 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_02 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_03 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_04 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_05 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_06 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_07 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_08 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_09 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_10 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_11 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_12 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_13 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_14 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_15 { get; set; } = 0.00M;
        public decimal GridCol_osext_numeric_16 { get; set; } = 0.00M;

        /// <summary>
        /// The flag slots start at false, so, as with the numeric slots, an unset slot and an
        /// explicit false look the same.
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
        /// Stored as an int with a default of 0, like the two counters near the top, rather than as
        /// a bool.
        /// </summary>
        public int GridCol_Agendado { get; set; } = 0;
    }
}
