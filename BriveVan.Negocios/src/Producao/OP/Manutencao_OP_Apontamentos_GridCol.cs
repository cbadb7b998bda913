/*
 * Holds one grid row of production report data as plain auto-properties with no logic: every value
 * is whatever the code building the row assigns, and nothing here validates, converts or derives
 * one field from another. Defaults decide what an unassigned column shows: strings start as
 * string.Empty, non-nullable DateTime as DateTime.MinValue, decimal and int as zero, bool as
 * false, and nullable DateTime as null. The extension columns come in two sets, frext and prext,
 * and each set has sixteen slots of each type: varchar, datetime, numeric and bit.
 */
using System;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// One row of the production reports grid (Manutencao_OP_Apontamentos fills it from the
    /// procedure's GridCol_* columns and the extra fields frext_*). Missing from every part:
    /// written from that filler; it only holds values.
    /// </summary>
    public class Manutencao_OP_Apontamentos_GridCol
    {
        /// <summary>
        /// String columns start as string.Empty rather than null, so a binding or a string method
        /// can read a never-assigned column without a null check; the setter has no guard, so null
        /// can still be assigned explicitly.
        /// </summary>
        public string GridCol_Pkey_Apontamento { get; set; } = string.Empty;
        /// <summary>
        /// Int and decimal columns have no sentinel value, so an unassigned column reads as 0, the
        /// same as a real zero, and a consumer cannot tell a missing value from zero.
        /// </summary>
        public int GridCol_ID_OP { get; set; }
        public string GridCol_Pkey_OP { get; set; } = string.Empty;
        public string GridCol_Numero_OP { get; set; } = string.Empty;
        /// <summary>
        /// Non-nullable DateTime, so an unassigned date reads as DateTime.MinValue instead of null;
        /// the nullable Coletor and extension dates are different, because there a missing value
        /// stays null.
        /// </summary>
        public DateTime GridCol_Emissao_OP { get; set; }
        public string GridCol_Produto_Pkey { get; set; } = string.Empty;
        public string GridCol_Produto_Codigo { get; set; } = string.Empty;
        public string GridCol_Produto_Descricao { get; set; } = string.Empty;
        public string GridCol_Tipo_OP { get; set; } = string.Empty;
        /// <summary>
        /// Quantities and times are decimal, so a value such as 0.1 is held exactly, with no binary
        /// floating-point rounding.
        /// </summary>
        public decimal GridCol_Peso_Liquido { get; set; }
        public decimal GridCol_Programado { get; set; }
        public string GridCol_Sequencia { get; set; } = string.Empty;
        public string GridCol_Lote_Previsto { get; set; } = string.Empty;
        /// <summary>
        /// The start and final apontamento dates are independent properties, and nothing here keeps
        /// the final date at or after the start.
        /// </summary>
        public DateTime GridCol_Data_Apontamento { get; set; }
        public DateTime GridCol_Data_Apontamento_Final { get; set; }
        public string GridCol_Operador { get; set; } = string.Empty;
        public string GridCol_Atividade { get; set; } = string.Empty;
        public int GridCol_Oper { get; set; }
        public string GridCol_Equipamento { get; set; } = string.Empty;
        public decimal GridCol_Quantidade { get; set; }
        /// <summary>
        /// Held as a string rather than a bool, so whatever text the builder assigns is kept as is;
        /// this class sets no allowed values for it.
        /// </summary>
        public string GridCol_Concluido { get; set; } = string.Empty;
        public decimal GridCol_Tempo_Padrao_Unit { get; set; }
        public decimal GridCol_Tempo_Producao { get; set; }
        public decimal GridCol_Tempo_Setup { get; set; }
        public decimal GridCol_Tempo_Nao_Produtivo { get; set; }
        /// <summary>
        /// Tempo_Total is stored, not computed from Tempo_Producao, Tempo_Setup or
        /// Tempo_Nao_Produtivo, so changing one of those later leaves it unchanged.
        /// </summary>
        public decimal GridCol_Tempo_Total { get; set; }
        public decimal GridCol_Tempo_Padrao_Ponderado { get; set; }
        public decimal GridCol_Tempo_Producao_Unitario { get; set; }
        /// <summary>
        /// The _Hrs columns are separate properties from the columns without that suffix. No
        /// conversion between them happens in this class, so the builder must assign each pair
        /// consistently.
        /// </summary>
        public decimal GridCol_Tempo_Padrao_Ponderado_Hrs { get; set; }
        public decimal GridCol_Tempo_Producao_Hrs { get; set; }
        public decimal GridCol_Tempo_Setup_Hrs { get; set; }
        public decimal GridCol_Custo_Hora_Maq { get; set; }
        /// <summary>
        /// Custo_Total is also stored, not derived from Custo_Hora_Maq or the time columns.
        /// </summary>
        public decimal GridCol_Custo_Total { get; set; }
        /// <summary>
        /// Nullable, so a row with no Coletor data keeps null here and a grid can show a blank cell
        /// instead of DateTime.MinValue.
        /// </summary>
        public DateTime? GridCol_Coletor_Primeiro_Inicio { get; set; }
        public DateTime? GridCol_Coletor_Ultimo_Fim { get; set; }
        /// <summary>
        /// Coletor_Em_Aberto is text, not a bool, and reads as string.Empty when unassigned.
        /// </summary>
        public string GridCol_Coletor_Em_Aberto { get; set; } = string.Empty;
        public string GridCol_RQ_Numero { get; set; } = string.Empty;
        public string GridCol_RQ_Defeito { get; set; } = string.Empty;
        public string GridCol_RQ_Causa { get; set; } = string.Empty;
        public string GridCol_RQ_Area { get; set; } = string.Empty;
        public string GridCol_RQ_Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Year, month and week are stored apart from GridCol_Data_Apontamento and are not
        /// recomputed when that date changes; the month is a string, while the year and the week
        /// are int.
        /// </summary>
        public int GridCol_Ano_Apontamento { get; set; }
        public string GridCol_Mes_Apontamento { get; set; } = string.Empty;
        public int GridCol_Semana_Apontamento { get; set; }
        public decimal GridCol_AZ_Qtde_Cachos { get; set; }
        public decimal GridCol_AZ_Peso_Cacho { get; set; }
        /// <summary>
        /// This is the first of sixteen frext varchar slots, numbered 01 to 16 with two digits like
        /// the other extension groups, and each one starts as string.Empty.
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
        /// The frext datetime slots are nullable, so an unused slot reads as null.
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
        /// The frext numeric slots are non-nullable decimal, so an unused slot reads as 0 and
        /// cannot be told apart from a stored zero.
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
        /// The frext bit slots are plain bool, so an unused slot reads as false and there is no
        /// null state.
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
        /// The prext group repeats the frext layout exactly, with sixteen each of varchar,
        /// datetime, numeric and bit and the same defaults, so code that maps one group can follow
        /// the same pattern for the other.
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
        /// <summary>
        /// This is the last property. The type has no methods, constructors or overrides, so
        /// equality is reference equality and the implicit constructor leaves every column at its
        /// default.
        /// </summary>
        public decimal GridCol_prext_numeric_16 { get; set; }
    }
}
