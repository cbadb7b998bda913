/*
 * Holds one grid row as public auto-properties with initializers: fixed order and component
 * fields, storage location codes, stock balances, and two numbered blocks of extension slots.
 * There is no constructor, method or validation, so the code that fills an instance decides every
 * value, and no property is kept in step with another. Text starts empty, extension dates start
 * null, extension numbers start at zero and flags start false. The fixed quantities and balances
 * start at decimal.MinValue, and the emission date starts at DateTime.MinValue.
 */
using System;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Every property has an initializer, so a new instance is complete without any assignment. A
    /// reader cannot tell from an empty string or a false flag whether the value was loaded or left
    /// at its default.
    /// </summary>
    public class Manutencao_OP_Componentes_GridCol
    {
        /// <summary>
        /// GridCol_ID_OP starts at 0 and the text key beside it starts empty. Nothing here keeps
        /// GridCol_ID_OP and GridCol_Pkey_OP consistent with each other; each must be assigned on
        /// its own.
        /// </summary>
        public int GridCol_ID_OP { get; set; } = 0;
        public string GridCol_Pkey_OP { get; set; } = string.Empty;
        public string GridCol_Numero_OP { get; set; } = string.Empty;
        public string GridCol_Classificao { get; set; } = string.Empty;
        public string GridCol_Numero_PV { get; set; } = string.Empty;
        public string GridCol_Cliente { get; set; } = string.Empty;
        public string GridCol_Produto_Fabricado { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks an emission date that was never assigned, because this property
        /// is not nullable like the extension dates below. Code checking for a missing date must
        /// compare against DateTime.MinValue, not null.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Solicitado, Produzido and Pendente each default to decimal.MinValue, not zero, and
        /// nothing here derives Pendente from the other two. Arithmetic on an unset value is
        /// fragile: decimal.MinValue plus -1 throws OverflowException, while decimal.MinValue minus
        /// decimal.MinValue gives 0.
        /// </summary>
        public decimal GridCol_Solicitado { get; set; } = decimal.MinValue;
        public decimal GridCol_Produzido { get; set; } = decimal.MinValue;
        public decimal GridCol_Pendente { get; set; } = decimal.MinValue;
        /// <summary>
        /// Component code and component text are separate strings with no link enforced between
        /// them, so either can be empty while the other is filled.
        /// </summary>
        public string GridCol_Cod_Componente { get; set; } = string.Empty;
        public string GridCol_Componente { get; set; } = string.Empty;
        /// <summary>
        /// Both component quantities share the decimal.MinValue default of the order quantities. A
        /// row whose component part was never filled is therefore distinguishable from a real zero
        /// quantity.
        /// </summary>
        public decimal GridCol_Qtde_Requerida { get; set; } = decimal.MinValue;
        public decimal GridCol_Qtde_Ficha_Tecnica { get; set; } = decimal.MinValue;
        public string GridCol_Progr { get; set; } = string.Empty;
        /// <summary>
        /// The three storage location codes are plain strings defaulting to empty; nothing here
        /// checks that they differ from each other or are present.
        /// </summary>
        public string GridCol_Almoxarifado_MP { get; set; } = string.Empty;
        public string GridCol_Almoxarifado_PA { get; set; } = string.Empty;
        public string GridCol_Almoxarifado_WIP { get; set; } = string.Empty;
        public string GridCol_Alerta_Produto { get; set; } = string.Empty;
        /// <summary>
        /// Physical, available and committed balances are stored independently, each starting at
        /// decimal.MinValue. No relation among them, such as available equalling physical minus
        /// committed, is computed or checked in this class.
        /// </summary>
        public decimal GridCol_Saldo_Fisico_Almx_MP { get; set; } = decimal.MinValue;
        public decimal GridCol_Saldo_Disponivel_Almx_MP { get; set; } = decimal.MinValue;
        public decimal GridCol_Saldo_Empenhado_Almx_MP { get; set; } = decimal.MinValue;
        public string GridCol_Fornecedor_Preferencial { get; set; } = string.Empty;
        /// <summary>
        /// GridCol_Produto_Pai_Pkey is not derived from GridCol_Produto_Pkey, so whatever fills the
        /// row has to set both product keys separately.
        /// </summary>
        public string GridCol_Produto_Pkey { get; set; } = string.Empty;
        public string GridCol_Produto_Pai_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// The frext block starts here with sixteen string slots numbered 01 to 16. Sixteen
        /// nullable dates, sixteen decimals and sixteen bools follow, numbered the same way.
        /// </summary>
        public string GridCol_frext_varchar_01 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_02 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_03 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_04 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_05 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_06 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_07 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_08 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_09 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_10 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_11 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_12 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_13 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_14 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_15 { get; set; } = string.Empty;
        public string GridCol_frext_varchar_16 { get; set; } = string.Empty;
        /// <summary>
        /// These dates are nullable and default to null, unlike GridCol_Emissao. An empty slot here
        /// is null, not DateTime.MinValue.
        /// </summary>
        public DateTime? GridCol_frext_datetime_01 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_02 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_03 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_04 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_05 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_06 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_07 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_08 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_09 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_10 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_11 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_12 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_13 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_14 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_15 { get; set; } = null;
        public DateTime? GridCol_frext_datetime_16 { get; set; } = null;
        /// <summary>
        /// Extension numbers default to 0, unlike the fixed quantities above, which default to
        /// decimal.MinValue. A zero in these slots cannot be told apart from an unset one.
        /// </summary>
        public decimal GridCol_frext_numeric_01 { get; set; } = 0;
        public decimal GridCol_frext_numeric_02 { get; set; } = 0;
        public decimal GridCol_frext_numeric_03 { get; set; } = 0;
        public decimal GridCol_frext_numeric_04 { get; set; } = 0;
        public decimal GridCol_frext_numeric_05 { get; set; } = 0;
        public decimal GridCol_frext_numeric_06 { get; set; } = 0;
        public decimal GridCol_frext_numeric_07 { get; set; } = 0;
        public decimal GridCol_frext_numeric_08 { get; set; } = 0;
        public decimal GridCol_frext_numeric_09 { get; set; } = 0;
        public decimal GridCol_frext_numeric_10 { get; set; } = 0;
        public decimal GridCol_frext_numeric_11 { get; set; } = 0;
        public decimal GridCol_frext_numeric_12 { get; set; } = 0;
        public decimal GridCol_frext_numeric_13 { get; set; } = 0;
        public decimal GridCol_frext_numeric_14 { get; set; } = 0;
        public decimal GridCol_frext_numeric_15 { get; set; } = 0;
        public decimal GridCol_frext_numeric_16 { get; set; } = 0;
        /// <summary>
        /// Flags default to false, so an unset flag and an explicit false look the same to any
        /// reader of the row.
        /// </summary>
        public bool GridCol_frext_bit_01 { get; set; } = false;
        public bool GridCol_frext_bit_02 { get; set; } = false;
        public bool GridCol_frext_bit_03 { get; set; } = false;
        public bool GridCol_frext_bit_04 { get; set; } = false;
        public bool GridCol_frext_bit_05 { get; set; } = false;
        public bool GridCol_frext_bit_06 { get; set; } = false;
        public bool GridCol_frext_bit_07 { get; set; } = false;
        public bool GridCol_frext_bit_08 { get; set; } = false;
        public bool GridCol_frext_bit_09 { get; set; } = false;
        public bool GridCol_frext_bit_10 { get; set; } = false;
        public bool GridCol_frext_bit_11 { get; set; } = false;
        public bool GridCol_frext_bit_12 { get; set; } = false;
        public bool GridCol_frext_bit_13 { get; set; } = false;
        public bool GridCol_frext_bit_14 { get; set; } = false;
        public bool GridCol_frext_bit_15 { get; set; } = false;
        public bool GridCol_frext_bit_16 { get; set; } = false;
        /// <summary>
        /// The prext block repeats the frext layout for strings, dates and decimals, with sixteen
        /// of each, but it has no bool slots.
        /// </summary>
        public string GridCol_prext_varchar_01 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_02 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_03 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_04 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_05 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_06 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_07 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_08 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_09 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_10 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_11 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_12 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_13 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_14 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_15 { get; set; } = string.Empty;
        public string GridCol_prext_varchar_16 { get; set; } = string.Empty;
        /// <summary>
        /// These dates share the null default of the frext dates, so a missing value is tested with
        /// null here as well.
        /// </summary>
        public DateTime? GridCol_prext_datetime_01 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_02 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_03 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_04 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_05 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_06 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_07 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_08 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_09 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_10 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_11 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_12 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_13 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_14 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_15 { get; set; } = null;
        public DateTime? GridCol_prext_datetime_16 { get; set; } = null;
        /// <summary>
        /// These slots share the zero default of the frext numbers, so adding up all sixteen on an
        /// unset row gives 0 rather than overflowing as the decimal.MinValue fields could.
        /// </summary>
        public decimal GridCol_prext_numeric_01 { get; set; } = 0;
        public decimal GridCol_prext_numeric_02 { get; set; } = 0;
        public decimal GridCol_prext_numeric_03 { get; set; } = 0;
        public decimal GridCol_prext_numeric_04 { get; set; } = 0;
        public decimal GridCol_prext_numeric_05 { get; set; } = 0;
        public decimal GridCol_prext_numeric_06 { get; set; } = 0;
        public decimal GridCol_prext_numeric_07 { get; set; } = 0;
        public decimal GridCol_prext_numeric_08 { get; set; } = 0;
        public decimal GridCol_prext_numeric_09 { get; set; } = 0;
        public decimal GridCol_prext_numeric_10 { get; set; } = 0;
        public decimal GridCol_prext_numeric_11 { get; set; } = 0;
        public decimal GridCol_prext_numeric_12 { get; set; } = 0;
        public decimal GridCol_prext_numeric_13 { get; set; } = 0;
        public decimal GridCol_prext_numeric_14 { get; set; } = 0;
        public decimal GridCol_prext_numeric_15 { get; set; } = 0;
        public decimal GridCol_prext_numeric_16 { get; set; } = 0;
    }
}
