/*
 * Holds one display row for an OP's component grid as plain auto-properties with no behaviour of
 * their own. The properties cover the OP and its sales order, the product made, requested,
 * produced and pending quantities, and one component with its required and technical-sheet
 * quantities. They also cover warehouse codes, raw-material balances, and fixed groups of sixteen
 * extension slots. Nothing here computes, cross-checks or validates, so whatever fills an instance
 * sets each property on its own, and any property left unset keeps its initializer value.
 */
using System;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Every member is an independent auto-property. A change to one never updates another: for
    /// example, setting GridCol_Produzido does not recalculate GridCol_Pendente. Adding a column to
    /// the grid means adding a property here.
    /// </summary>
    public class Manutencao_OP_Componentes_GridCol
    {
        /// <summary>
        /// A plain int with no initializer, so a row that never received its ID reads 0. The string
        /// key beside it reads as an empty string instead.
        /// </summary>
        public int GridCol_ID_OP { get; set; }
        /// <summary>
        /// Strings start as string.Empty rather than null, so callers can call Trim, Length or
        /// comparisons on an unfilled row without a null check.
        /// </summary>
        public string GridCol_Pkey_OP { get; set; } = string.Empty;
        public string GridCol_Numero_OP { get; set; } = string.Empty;
        public string GridCol_Classificao { get; set; } = string.Empty;
        public string GridCol_Numero_PV { get; set; } = string.Empty;
        public string GridCol_Cliente { get; set; } = string.Empty;
        public string GridCol_Produto_Fabricado { get; set; } = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue rather than being nullable, so an unset emission date is a
        /// real date at the start of the calendar, not null; a "no date" test must compare against
        /// MinValue.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// The core quantities start at decimal.MinValue, not zero. A row where a value was never
        /// assigned therefore reads about -7.9e28, and summing it unchecked swamps any real total:
        /// for example, 10 + decimal.MinValue is still about -7.9e28.
        /// </summary>
        public decimal GridCol_Solicitado { get; set; } = decimal.MinValue;
        public decimal GridCol_Produzido { get; set; } = decimal.MinValue;
        /// <summary>
        /// Stored independently of the two quantities above; nothing here keeps it equal to
        /// Solicitado minus Produzido.
        /// </summary>
        public decimal GridCol_Pendente { get; set; } = decimal.MinValue;
        public string GridCol_Cod_Componente { get; set; } = string.Empty;
        public string GridCol_Componente { get; set; } = string.Empty;
        /// <summary>
        /// The required quantity and the technical-sheet quantity are separate values with the same
        /// MinValue default; no relation between them is enforced here.
        /// </summary>
        public decimal GridCol_Qtde_Requerida { get; set; } = decimal.MinValue;
        public decimal GridCol_Qtde_Ficha_Tecnica { get; set; } = decimal.MinValue;
        public string GridCol_Progr { get; set; } = string.Empty;
        public string GridCol_Almoxarifado_MP { get; set; } = string.Empty;
        public string GridCol_Almoxarifado_PA { get; set; } = string.Empty;
        public string GridCol_Almoxarifado_WIP { get; set; } = string.Empty;
        public string GridCol_Alerta_Produto { get; set; } = string.Empty;
        /// <summary>
        /// The three raw-material balances for the warehouse named in GridCol_Almoxarifado_MP share
        /// the MinValue default. Nothing here keeps physical, available and committed consistent
        /// with one another.
        /// </summary>
        public decimal GridCol_Saldo_Fisico_Almx_MP { get; set; } = decimal.MinValue;
        public decimal GridCol_Saldo_Disponivel_Almx_MP { get; set; } = decimal.MinValue;
        public decimal GridCol_Saldo_Empenhado_Almx_MP { get; set; } = decimal.MinValue;
        public string GridCol_Fornecedor_Preferencial { get; set; } = string.Empty;

        /// <summary>
        /// Product key and parent product key, both empty by default; an empty parent key is
        /// indistinguishable from one that was never filled.
        /// </summary>
        public string GridCol_Produto_Pkey { get; set; } = string.Empty;
        public string GridCol_Produto_Pai_Pkey { get; set; } = string.Empty;
        
        #region Controle interação Frente

        /// <summary>
        /// The frext slots come in four groups of sixteen each: text, date, number and bit. Unlike
        /// the core fields, only the text group has an initializer; the other groups fall back to
        /// their type defaults.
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
        /// Nullable, so an unfilled date slot reads null rather than DateTime.MinValue, unlike
        /// GridCol_Emissao above.
        /// </summary>
        public DateTime? GridCol_frext_datetime_01 { get; set; }
        public DateTime? GridCol_frext_datetime_02 { get; set; }
        public DateTime? GridCol_frext_datetime_03 { get; set; }
        public DateTime? GridCol_frext_datetime_04 { get; set; }
        public DateTime? GridCol_frext_datetime_05 { get; set; }
        public DateTime? GridCol_frext_datetime_06 { get; set; }
        public DateTime? GridCol_frext_datetime_07 { get; set; }
        public DateTime? GridCol_frext_datetime_08 { get; set; }
        public DateTime? GridCol_frext_datetime_09 { get; set; }
        public DateTime? GridCol_frext_datetime_10 { get; set; }
        public DateTime? GridCol_frext_datetime_11 { get; set; }
        public DateTime? GridCol_frext_datetime_12 { get; set; }
        public DateTime? GridCol_frext_datetime_13 { get; set; }
        public DateTime? GridCol_frext_datetime_14 { get; set; }
        public DateTime? GridCol_frext_datetime_15 { get; set; }
        public DateTime? GridCol_frext_datetime_16 { get; set; }

        /// <summary>
        /// No initializer, so unfilled numeric slots read 0, unlike the core quantities that read
        /// decimal.MinValue; a zero here cannot be told apart from an unset slot.
        /// </summary>
        public decimal GridCol_frext_numeric_01 { get; set; }
        public decimal GridCol_frext_numeric_02 { get; set; }
        public decimal GridCol_frext_numeric_03 { get; set; }
        public decimal GridCol_frext_numeric_04 { get; set; }
        public decimal GridCol_frext_numeric_05 { get; set; }
        public decimal GridCol_frext_numeric_06 { get; set; }
        public decimal GridCol_frext_numeric_07 { get; set; }
        public decimal GridCol_frext_numeric_08 { get; set; }
        public decimal GridCol_frext_numeric_09 { get; set; }
        public decimal GridCol_frext_numeric_10 { get; set; }
        public decimal GridCol_frext_numeric_11 { get; set; }
        public decimal GridCol_frext_numeric_12 { get; set; }
        public decimal GridCol_frext_numeric_13 { get; set; }
        public decimal GridCol_frext_numeric_14 { get; set; }
        public decimal GridCol_frext_numeric_15 { get; set; }
        public decimal GridCol_frext_numeric_16 { get; set; }

        /// <summary>
        /// Bit slots read false until set, so an unset flag looks the same as an explicit false.
        /// </summary>
        public bool GridCol_frext_bit_01 { get; set; }
        public bool GridCol_frext_bit_02 { get; set; }
        public bool GridCol_frext_bit_03 { get; set; }
        public bool GridCol_frext_bit_04 { get; set; }
        public bool GridCol_frext_bit_05 { get; set; }
        public bool GridCol_frext_bit_06 { get; set; }
        public bool GridCol_frext_bit_07 { get; set; }
        public bool GridCol_frext_bit_08 { get; set; }
        public bool GridCol_frext_bit_09 { get; set; }
        public bool GridCol_frext_bit_10 { get; set; }
        public bool GridCol_frext_bit_11 { get; set; }
        public bool GridCol_frext_bit_12 { get; set; }
        public bool GridCol_frext_bit_13 { get; set; }
        public bool GridCol_frext_bit_14 { get; set; }
        public bool GridCol_frext_bit_15 { get; set; }
        public bool GridCol_frext_bit_16 { get; set; }

        /// <summary>
        /// The prext slots mirror the frext text, date and number groups of sixteen each, but have
        /// no bit group.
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
        /// Same null-when-unset behaviour as the frext date slots.
        /// </summary>
        public DateTime? GridCol_prext_datetime_01 { get; set; }
        public DateTime? GridCol_prext_datetime_02 { get; set; }
        public DateTime? GridCol_prext_datetime_03 { get; set; }
        public DateTime? GridCol_prext_datetime_04 { get; set; }
        public DateTime? GridCol_prext_datetime_05 { get; set; }
        public DateTime? GridCol_prext_datetime_06 { get; set; }
        public DateTime? GridCol_prext_datetime_07 { get; set; }
        public DateTime? GridCol_prext_datetime_08 { get; set; }
        public DateTime? GridCol_prext_datetime_09 { get; set; }
        public DateTime? GridCol_prext_datetime_10 { get; set; }
        public DateTime? GridCol_prext_datetime_11 { get; set; }
        public DateTime? GridCol_prext_datetime_12 { get; set; }
        public DateTime? GridCol_prext_datetime_13 { get; set; }
        public DateTime? GridCol_prext_datetime_14 { get; set; }
        public DateTime? GridCol_prext_datetime_15 { get; set; }
        public DateTime? GridCol_prext_datetime_16 { get; set; }

        /// <summary>
        /// Same zero-when-unset behaviour as the frext numeric slots, and the last group in the
        /// class.
        /// </summary>
        public decimal GridCol_prext_numeric_01 { get; set; }
        public decimal GridCol_prext_numeric_02 { get; set; }
        public decimal GridCol_prext_numeric_03 { get; set; }
        public decimal GridCol_prext_numeric_04 { get; set; }
        public decimal GridCol_prext_numeric_05 { get; set; }
        public decimal GridCol_prext_numeric_06 { get; set; }
        public decimal GridCol_prext_numeric_07 { get; set; }
        public decimal GridCol_prext_numeric_08 { get; set; }
        public decimal GridCol_prext_numeric_09 { get; set; }
        public decimal GridCol_prext_numeric_10 { get; set; }
        public decimal GridCol_prext_numeric_11 { get; set; }
        public decimal GridCol_prext_numeric_12 { get; set; }
        public decimal GridCol_prext_numeric_13 { get; set; }
        public decimal GridCol_prext_numeric_14 { get; set; }
        public decimal GridCol_prext_numeric_15 { get; set; }
        public decimal GridCol_prext_numeric_16 { get; set; }

        #endregion
    }
}
