/*
 * A plain data holder for the values of one grid row, built only from independent auto-implemented
 * properties with no methods, validation or computation. No property reads or updates another, so
 * assigning one value never changes a related one and the caller must fill each column itself.
 * Each property starts at a fixed default: empty string for text, zero or false for most counts
 * and flags, DateTime.MinValue for the two non-nullable dates, and null for the nullable dates. A
 * group of weights, balances, limits and two integers starts at double.MinValue or int.MinValue
 * instead. Numbered generic slots for text, dates, numbers and flags follow the named columns
 * under two prefixes.
 */
using BriveVan.Global;
using CALTARIXLib.Std;
using System;
using Objetos = BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so a new instance carries every default
    /// below until a caller assigns it. With no equality override, two instances holding identical
    /// values still compare unequal, because a class compares by reference.
    /// </summary>
    public class Manutencao_OP_Sintetico_GridCol
    {


        /// <summary>
        /// These integers start at 0, so an unassigned GridCol_ID_OP reads the same as one
        /// explicitly set to 0.
        /// </summary>
        public int GridCol_Eventos { get; set; } = 0;
        public int GridCol_Anexos { get; set; } = 0;
        public int GridCol_ID_OP { get; set; } = 0;

        /// <summary>
        /// Text properties start as string.Empty rather than null. A new instance can be
        /// concatenated or measured without a null check as long as no caller assigns null.
        /// </summary>
        public string GridCol_Pkey_OP { get; set; } = string.Empty;
        public string GridCol_Numero_OP { get; set; } = string.Empty;
        public string GridCol_Classificao { get; set; } = string.Empty;
        public string GridCol_Numero_PV { get; set; } = string.Empty;
        public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
        public string GridCol_Produto_Pkey { get; set; } = string.Empty;
        public string GridCol_Produto_Codigo { get; set; } = string.Empty;
        public string GridCol_Produto_Descricao { get; set; } = string.Empty;

        /// <summary>
        /// These two dates are non-nullable, so an unassigned one reads as DateTime.MinValue rather
        /// than null, unlike the nullable dates declared further down.
        /// </summary>
        public System.DateTime GridCol_Data_Emissao_OP { get; set; } = System.DateTime.MinValue;
        public System.DateTime GridCol_Data_Previsao_OP { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// The quantities are stored, not derived: setting GridCol_Qtde_Solicitada to 100 and
        /// GridCol_Qtde_Produzida to 40 leaves GridCol_Qtde_Pendente at 0 until a caller assigns 60
        /// to it.
        /// </summary>
        public double GridCol_Qtde_Solicitada { get; set; } = 0.00;
        public double GridCol_Qtde_Solicitada_Unificada { get; set; } = 0.00;
        public double GridCol_Qtde_Em_RQ { get; set; } = 0.00;
        public double GridCol_Qtde_Produzida { get; set; } = 0.00;
        public double GridCol_Qtde_Desvio { get; set; } = 0.00;
        public double GridCol_Qtde_Pendente { get; set; } = 0.00;
        /// <summary>
        /// GridCol_Programada is text, not a flag, so callers compare its string content rather
        /// than testing true or false.
        /// </summary>
        public string GridCol_Programada { get; set; } = string.Empty;

        public string GridCol_Tipo_OP { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public int GridCol_Seli_Criticidade { get; set; } = 0;
        /// <summary>
        /// This flag is stored independently of GridCol_Data_Previsao_OP. A forecast date in the
        /// past leaves it false unless a caller sets it.
        /// </summary>
        public bool GridCol_Data_Prevista_Vencida { get; set; } = false;

        public int GridCol_post_color { get; set; } = 0;
        public int GridCol_Inspecao { get; set; } = 0;
        public string GridCol_Almx_MP { get; set; } = string.Empty;
        public string GridCol_Almx_PA { get; set; } = string.Empty;
        public string GridCol_Almx_WIP { get; set; } = string.Empty;
        public string GridCol_PA_Fabricante { get; set; } = string.Empty;
        public double GridCol_PV_Qtde_Faturada { get; set; } = 0.00;
        public double GridCol_PV_Qtde_Solicitada { get; set; } = 0.00;
        /// <summary>
        /// new System.DateTime?() is the null value of a nullable DateTime, so HasValue is false
        /// here until a date is assigned.
        /// </summary>
        public System.DateTime? GridCol_PV_Data_Entrega_Cliente { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_PV_Data_Entrega_PCP { get; set; } = new System.DateTime?();
        public string GridCol_PV_Doc_Atendido { get; set; } = string.Empty;
        public int GridCol_PV_nItem { get; set; } = 0;
        /// <summary>
        /// The weights start at double.MinValue, the most negative double, so an unassigned weight
        /// is distinguishable from an assigned zero. Arithmetic on an unassigned one is not
        /// harmless: multiplying it by a quantity of 10 overflows to negative infinity, and
        /// displaying it shows a huge negative number.
        /// </summary>
        public double GridCol_PA_Peso_Liquido_Unit { get; set; } = double.MinValue;
        public double GridCol_OP_Peso_Liquido_Total { get; set; } = double.MinValue;
        public double GridCol_OP_Peso_Liquido_Produzido { get; set; } = double.MinValue;
        public double GridCol_OP_Peso_Liquido_Pendente { get; set; } = double.MinValue;
        /// <summary>
        /// int.MinValue marks this lead time as unassigned. Unchecked arithmetic on it wraps:
        /// subtracting 1 gives int.MaxValue, and negating it gives int.MinValue again.
        /// </summary>
        public int GridCol_OP_Lead_Time_Previsto { get; set; } = int.MinValue;
        public string GridCol_podp_dep_pror_fkey { get; set; } = string.Empty;
        public string GridCol_podp_pkey { get; set; } = string.Empty;
        public string GridCol_selo_pkey { get; set; } = string.Empty;
        /// <summary>
        /// This pending quantity starts at double.MinValue, whereas GridCol_Qtde_Pendente starts at
        /// 0.00, so code testing for an unset value must use a different check for each.
        /// </summary>
        public double GridCol_PV_Qtde_Pendente { get; set; } = double.MinValue;
        public double GridCol_PV_Total_Produto { get; set; } = double.MinValue;
        public string GridCol_Status_OP { get; set; } = string.Empty;
        /// <summary>
        /// Null until assigned, and not tied to GridCol_Apontado or the last-entry quantity below.
        /// </summary>
        public System.DateTime? GridCol_Ultimo_Apontamento_Data { get; set; } = new DateTime?();
        /// <summary>
        /// Starts at double.MinValue like the other weights, not at zero.
        /// </summary>
        public double GridCol_OP_Total_Liquido { get; set; } = double.MinValue;
        public string GridCol_Usuario_Criador { get; set; } = string.Empty;
        public string GridCol_Ultimo_Apontamento_Operacao { get; set; } = string.Empty;
        /// <summary>
        /// This quantity starts at 0.00 and GridCol_Apontado at false. Neither is derived from
        /// GridCol_Ultimo_Apontamento_Data, so a row can carry a date with a false flag.
        /// </summary>
        public double GridCol_Ultimo_Apontamento_Qtde_Total { get; set; } = 0.00;
        public bool GridCol_Apontado { get; set; } = false;
        /// <summary>
        /// The balance and the minimum and maximum all start at double.MinValue. Nothing here keeps
        /// GridCol_PA_Minimo at or below GridCol_PA_Maximo, and two unassigned limits compare
        /// equal.
        /// </summary>
        public double GridCol_PA_Saldo_Disponivel { get; set; } = double.MinValue;
        /// <summary>
        /// int.MinValue marks this difference as unassigned, so a real difference of 0 is
        /// distinguishable from no value.
        /// </summary>
        public int GridCol_Rota_MP_Diff { get; set; } = int.MinValue;
        public double GridCol_PA_Minimo { get; set; } = double.MinValue;
        public double GridCol_PA_Maximo { get; set; } = double.MinValue;
        public string GridCol_Prom_Lote_Previsto { get; set; } = string.Empty;
        public string GridCol_CRM_Ultimo_Evento { get; set; } = string.Empty;

        /// <summary>
        /// Sixteen generic text slots, numbered 01 to 16 and all empty at start. The meaning of
        /// each slot is not fixed here, so the two-digit suffix is the only link between a slot and
        /// the value stored in it.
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
        /// Sixteen nullable date slots, each null at start, so an empty slot has HasValue false
        /// rather than a minimum date.
        /// </summary>
        public System.DateTime? GridCol_frext_datetime_01 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_02 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_03 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_04 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_05 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_06 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_07 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_08 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_09 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_10 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_11 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_12 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_13 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_14 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_15 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_frext_datetime_16 { get; set; } = new System.DateTime?();

        /// <summary>
        /// Sixteen generic numeric slots starting at 0.00, unlike the named weights, so an
        /// unassigned slot reads as zero.
        /// </summary>
        public double GridCol_frext_numeric_01 { get; set; } = 0.00;
        public double GridCol_frext_numeric_02 { get; set; } = 0.00;
        public double GridCol_frext_numeric_03 { get; set; } = 0.00;
        public double GridCol_frext_numeric_04 { get; set; } = 0.00;
        public double GridCol_frext_numeric_05 { get; set; } = 0.00;
        public double GridCol_frext_numeric_06 { get; set; } = 0.00;
        public double GridCol_frext_numeric_07 { get; set; } = 0.00;
        public double GridCol_frext_numeric_08 { get; set; } = 0.00;
        public double GridCol_frext_numeric_09 { get; set; } = 0.00;
        public double GridCol_frext_numeric_10 { get; set; } = 0.00;
        public double GridCol_frext_numeric_11 { get; set; } = 0.00;
        public double GridCol_frext_numeric_12 { get; set; } = 0.00;
        public double GridCol_frext_numeric_13 { get; set; } = 0.00;
        public double GridCol_frext_numeric_14 { get; set; } = 0.00;
        public double GridCol_frext_numeric_15 { get; set; } = 0.00;
        public double GridCol_frext_numeric_16 { get; set; } = 0.00;

        /// <summary>
        /// Sixteen flag slots, each false at start, so an unassigned flag cannot be told apart from
        /// one set to false.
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
        /// The prext slots repeat the frext text, date and numeric groups with the same defaults
        /// but have no flag group: 48 slots against 64.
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
        /// Sixteen nullable date slots, null at start like their frext counterparts.
        /// </summary>
        public System.DateTime? GridCol_prext_datetime_01 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_02 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_03 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_04 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_05 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_06 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_07 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_08 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_09 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_10 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_11 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_12 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_13 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_14 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_15 { get; set; } = new System.DateTime?();
        public System.DateTime? GridCol_prext_datetime_16 { get; set; } = new System.DateTime?();

        /// <summary>
        /// Sixteen numeric slots starting at 0.00, the last of the generic groups before the
        /// remaining named columns.
        /// </summary>
        public double GridCol_prext_numeric_01 { get; set; } = 0.00;
        public double GridCol_prext_numeric_02 { get; set; } = 0.00;
        public double GridCol_prext_numeric_03 { get; set; } = 0.00;
        public double GridCol_prext_numeric_04 { get; set; } = 0.00;
        public double GridCol_prext_numeric_05 { get; set; } = 0.00;
        public double GridCol_prext_numeric_06 { get; set; } = 0.00;
        public double GridCol_prext_numeric_07 { get; set; } = 0.00;
        public double GridCol_prext_numeric_08 { get; set; } = 0.00;
        public double GridCol_prext_numeric_09 { get; set; } = 0.00;
        public double GridCol_prext_numeric_10 { get; set; } = 0.00;
        public double GridCol_prext_numeric_11 { get; set; } = 0.00;
        public double GridCol_prext_numeric_12 { get; set; } = 0.00;
        public double GridCol_prext_numeric_13 { get; set; } = 0.00;
        public double GridCol_prext_numeric_14 { get; set; } = 0.00;
        public double GridCol_prext_numeric_15 { get; set; } = 0.00;
        public double GridCol_prext_numeric_16 { get; set; } = 0.00;
        /// <summary>
        /// The two numeric AZ columns start at double.MinValue like the weights above, while the
        /// tag between them starts empty. An unassigned count or weight therefore reads as a large
        /// negative number, not zero.
        /// </summary>
        public double GridCol_AZ_Qtde_Cachos { get; set; } = double.MinValue;
        public string GridCol_AZ_PV_Tag_Identificacao { get; set; } = string.Empty;
        public double GridCol_AZ_Peso_Cacho { get; set; } = double.MinValue;
    }
}
