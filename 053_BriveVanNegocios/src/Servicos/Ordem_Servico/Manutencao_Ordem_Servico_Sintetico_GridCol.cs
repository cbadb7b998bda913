/*
 * Holds the values of one row of a service-order grid as plain properties, one per column, with no
 * methods or logic of its own. Each property starts at a default that marks "no value": empty
 * strings, zero or minimum numbers, null dates and false flags. Whatever fills and reads these
 * rows must agree on those defaults, since nothing here validates, converts or links one field to
 * another. Besides the fixed columns, it carries four blocks of sixteen generic extension slots
 * each, for text, dates, numbers and bits.
 */
using System;
using BriveVan.Negocios;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Any caller can set every member and read it back unchanged. The class keeps no invariant
    /// between fields, so a total and its parts, for example, are never recomputed here.
    /// </summary>
    public class Manutencao_Ordem_Servico_Sintetico_GridCol
    {

        /// <summary>
        /// The default is int.MinValue rather than 0, so a row whose ID was never filled can be
        /// told apart from a real ID. Ordem_Servico.Salvar checks clsOrdem_Servico.ID against the
        /// same int.MinValue value.
        /// </summary>
        public int GridCol_ID_OS { get; set; } = int.MinValue;
        public string GridCol_Pkey_OS { get; set; } = string.Empty;
        public string GridCol_Oser_Cust_Fkey { get; set; } = string.Empty;
        public string GridCol_Oser_Prod_Fkey { get; set; } = string.Empty;
        /// <summary>
        /// These two flags are Int32, not bool, so whatever integer the loader stores is kept
        /// without being narrowed to true or false. Both start at 0.
        /// </summary>
        public Int32 GridCol_Possui_Eventos { get; set; } = 0;
        public Int32 GridCol_Possui_Anexos { get; set; } = 0;
        public string GridCol_Numero_OS { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the closing and withdrawal dates below, the opening date is not nullable. An
        /// unfilled value is DateTime.MinValue, so a check for a missing date must compare against
        /// that, not against null.
        /// </summary>
        public DateTime GridCol_Abertura { get; set; } = DateTime.MinValue;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Cliente_Cidade { get; set; } = string.Empty;
        public string GridCol_Cliente_UF { get; set; } = string.Empty;
        public string GridCol_Produto_Objeto_OS { get; set; } = string.Empty;
        public string GridCol_Produto_Objeto_OS_Cod { get; set; } = string.Empty;
        /// <summary>
        /// The quantity defaults to double.MinValue, the most negative double, while the money and
        /// hour fields default to 0. An unfilled quantity therefore shows up as a huge negative
        /// number if it is summed or displayed as is.
        /// </summary>
        public double GridCol_Produto_Objeto_OS_Quantidade { get; set; } = double.MinValue;
        /// <summary>
        /// The nullable dates here use explicit backing fields, but each getter and setter only
        /// reads and writes its field, so they behave like auto-properties. Null is the unset
        /// value.
        /// </summary>
        private DateTime? myEncerramento = null;
        public DateTime? GridCol_Encerramento { get { return myEncerramento; } set { myEncerramento = value; } }
        public string GridCol_Tipo { get; set; } = string.Empty;
        public string GridCol_Status { get; set; } = string.Empty;
        /// <summary>
        /// Real and planned totals, hours, billing and profit all start at 0, so an unfilled money
        /// column reads as zero rather than as missing.
        /// </summary>
        public double GridCol_Total_Real { get; set; } = 0;
        public double GridCol_Total_Previsto { get; set; } = 0;
        public string GridCol_Assunto { get; set; } = string.Empty;
        public double GridCol_Horas_Previstas { get; set; } = 0;
        public double GridCol_Horas_Realizadas { get; set; } = 0;
        public string GridCol_Veiculo { get; set; } = string.Empty;
        public string GridCol_Nota_Fiscal_Obs_NF { get; set; } = string.Empty;
        public string GridCol_Criticidade { get; set; } = string.Empty;
        private DateTime? myDataRetirada = null;
        public DateTime? GridCol_Data_Retirada { get { return myDataRetirada; } set { myDataRetirada = value; } }
        public double GridCol_Retirada_30d { get; set; } = 0;
        public string GridCol_Defeito { get; set; } = string.Empty;
        public string GridCol_Causa_Defeito { get; set; } = string.Empty;
        public double GridCol_Total_Faturamento { get; set; } = 0;
        public string GridCol_Fornecedor_Preferencial { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Preferencial_UF { get; set; } = string.Empty;
        public double GridCol_Total_Lucro { get; set; } = 0;
        /// <summary>
        /// These two printed totals are fields separate from Total_Real and Total_Previsto. Nothing
        /// here keeps them in step, so the loader must fill each one itself.
        /// </summary>
        public double GridCol_Total_Real_Impr_S { get; set; } = 0;
        public double GridCol_Total_Prev_Impre_S { get; set; } = 0;
        public string GridCol_Tipo_Produto { get; set; } = string.Empty;
        public string GridCol_Numero_Serie { get; set; } = string.Empty;
        public string GridCol_Codigo_Cliente { get; set; } = string.Empty;
        public string GridCol_Sintoma { get; set; } = string.Empty;
        public string GridCol_NF_1_Compra { get; set; } = string.Empty;
        public string GridCol_NF_1_Compra_Site { get; set; } = string.Empty;
        /// <summary>
        /// Null, not DateTime.MinValue, marks a first purchase invoice that has no emission date.
        /// </summary>
        private DateTime? myNF1CompraEmissao = null;
        public DateTime? GridCol_NF_1_Compra_Emissao { get { return myNF1CompraEmissao; } set { myNF1CompraEmissao = value; } }
        public string GridCol_Cliente_Regiao { get; set; } = string.Empty;
        public string GridCol_Emitido_Por { get; set; } = string.Empty;
        public string GridCol_Terceiro_Executante { get; set; } = string.Empty;
        public double GridCol_Terceiro_Valor { get; set; } = 0.0;
        public string GridCol_Responsavel { get; set; } = string.Empty;
        public string GridCol_Vendedor { get; set; } = string.Empty;
        /// <summary>
        /// This is the first of sixteen generic text slots. The four extension blocks (text, date,
        /// number, bit) each run from 01 to 16, and this class does not fix what any slot means.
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
        /// The sixteen date slots are nullable, each with its own backing field, so an empty date
        /// slot is null rather than a sentinel date.
        /// </summary>
        private DateTime? myOsextDatetime01 = null;
        public DateTime? GridCol_osext_datetime_01 { get { return myOsextDatetime01; } set { myOsextDatetime01 = value; } }
        private DateTime? myOsextDatetime02 = null;
        public DateTime? GridCol_osext_datetime_02 { get { return myOsextDatetime02; } set { myOsextDatetime02 = value; } }
        private DateTime? myOsextDatetime03 = null;
        public DateTime? GridCol_osext_datetime_03 { get { return myOsextDatetime03; } set { myOsextDatetime03 = value; } }
        private DateTime? myOsextDatetime04 = null;
        public DateTime? GridCol_osext_datetime_04 { get { return myOsextDatetime04; } set { myOsextDatetime04 = value; } }
        private DateTime? myOsextDatetime05 = null;
        public DateTime? GridCol_osext_datetime_05 { get { return myOsextDatetime05; } set { myOsextDatetime05 = value; } }
        private DateTime? myOsextDatetime06 = null;
        public DateTime? GridCol_osext_datetime_06 { get { return myOsextDatetime06; } set { myOsextDatetime06 = value; } }
        private DateTime? myOsextDatetime07 = null;
        public DateTime? GridCol_osext_datetime_07 { get { return myOsextDatetime07; } set { myOsextDatetime07 = value; } }
        private DateTime? myOsextDatetime08 = null;
        public DateTime? GridCol_osext_datetime_08 { get { return myOsextDatetime08; } set { myOsextDatetime08 = value; } }
        private DateTime? myOsextDatetime09 = null;
        public DateTime? GridCol_osext_datetime_09 { get { return myOsextDatetime09; } set { myOsextDatetime09 = value; } }
        private DateTime? myOsextDatetime10 = null;
        public DateTime? GridCol_osext_datetime_10 { get { return myOsextDatetime10; } set { myOsextDatetime10 = value; } }
        private DateTime? myOsextDatetime11 = null;
        public DateTime? GridCol_osext_datetime_11 { get { return myOsextDatetime11; } set { myOsextDatetime11 = value; } }
        private DateTime? myOsextDatetime12 = null;
        public DateTime? GridCol_osext_datetime_12 { get { return myOsextDatetime12; } set { myOsextDatetime12 = value; } }
        private DateTime? myOsextDatetime13 = null;
        public DateTime? GridCol_osext_datetime_13 { get { return myOsextDatetime13; } set { myOsextDatetime13 = value; } }
        private DateTime? myOsextDatetime14 = null;
        public DateTime? GridCol_osext_datetime_14 { get { return myOsextDatetime14; } set { myOsextDatetime14 = value; } }
        private DateTime? myOsextDatetime15 = null;
        public DateTime? GridCol_osext_datetime_15 { get { return myOsextDatetime15; } set { myOsextDatetime15 = value; } }
        private DateTime? myOsextDatetime16 = null;
        public DateTime? GridCol_osext_datetime_16 { get { return myOsextDatetime16; } set { myOsextDatetime16 = value; } }
        /// <summary>
        /// Numeric slots default to 0.0, so a slot that was never filled cannot be told apart from
        /// a stored zero.
        /// </summary>
        public double GridCol_osext_numeric_01 { get; set; } = 0.0;
        public double GridCol_osext_numeric_02 { get; set; } = 0.0;
        public double GridCol_osext_numeric_03 { get; set; } = 0.0;
        public double GridCol_osext_numeric_04 { get; set; } = 0.0;
        public double GridCol_osext_numeric_05 { get; set; } = 0.0;
        public double GridCol_osext_numeric_06 { get; set; } = 0.0;
        public double GridCol_osext_numeric_07 { get; set; } = 0.0;
        public double GridCol_osext_numeric_08 { get; set; } = 0.0;
        public double GridCol_osext_numeric_09 { get; set; } = 0.0;
        public double GridCol_osext_numeric_10 { get; set; } = 0.0;
        public double GridCol_osext_numeric_11 { get; set; } = 0.0;
        public double GridCol_osext_numeric_12 { get; set; } = 0.0;
        public double GridCol_osext_numeric_13 { get; set; } = 0.0;
        public double GridCol_osext_numeric_14 { get; set; } = 0.0;
        public double GridCol_osext_numeric_15 { get; set; } = 0.0;
        public double GridCol_osext_numeric_16 { get; set; } = 0.0;
        /// <summary>
        /// Bit slots default to false, which likewise cannot be told apart from a stored false.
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
    }
}
