/*
 * Carries one record of values (identifiers, quantities, dates, flags and text) as public
 * read-write auto-properties, with no methods or checks of its own. Code that creates an instance
 * fills whichever properties it knows, and code that reads it sees the initial value of every
 * property left unset. Those initial values differ by group. Nullable dates start as null, and
 * numbers and bools without an initializer start at 0 and false. Strings start empty, and a set of
 * numeric and date properties start at their type's MinValue.
 */
using System;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// The class holds no shared state between instances and no property is computed from another,
    /// so whatever relationship the values should have must be kept by the code that assigns them.
    /// </summary>
    public class Manutencao_OP_Sintetico_GridCol
    {
        /// <summary>
        /// Every property from here down to the prext numeric block has no initializer, so a new
        /// instance holds the CLR default for each one: 0 for int and decimal, false for bool, and
        /// null for DateTime?.
        /// </summary>
        public int GridCol_Eventos { get; set; }
        public int GridCol_Anexos { get; set; }
        public int GridCol_ID_OP { get; set; }
        /// <summary>
        /// As a DateTime?, this one can say that no value exists, unlike GridCol_Data_Previsao_OP
        /// further down, which is non-nullable and starts at DateTime.MinValue instead.
        /// </summary>
        public DateTime? GridCol_Data_Previsao_OP_Original { get; set; }
        public decimal GridCol_Qtde_Solicitada { get; set; }
        public decimal GridCol_Qtde_Solicitada_Unificada { get; set; }
        public decimal GridCol_Qtde_Em_RQ { get; set; }
        public decimal GridCol_Qtde_Produzida { get; set; }
        /// <summary>
        /// The deviation and pending quantities are plain stored values. With
        /// GridCol_Qtde_Solicitada = 10 and GridCol_Qtde_Produzida = 4, GridCol_Qtde_Pendente still
        /// reads 0 unless the filling code assigns 6 itself.
        /// </summary>
        public decimal GridCol_Qtde_Desvio { get; set; }
        public decimal GridCol_Qtde_Pendente { get; set; }
        public int GridCol_Seli_Criticidade { get; set; }
        /// <summary>
        /// A bool defaults to false, so an instance whose filler never sets this reads the same as
        /// one explicitly marked false.
        /// </summary>
        public bool GridCol_Data_Prevista_Vencida { get; set; }
        /// <summary>
        /// An int with no initializer, so it reads 0 until assigned. Nothing here limits its range.
        /// </summary>
        public int GridCol_post_color { get; set; }
        public int GridCol_Inspecao { get; set; }
        public decimal GridCol_PV_Qtde_Faturada { get; set; }
        public decimal GridCol_PV_Qtde_Solicitada { get; set; }
        public DateTime? GridCol_PV_Data_Entrega_Cliente { get; set; }
        public int GridCol_PV_nItem { get; set; }
        public DateTime? GridCol_PV_Data_Entrega_PCP { get; set; }
        /// <summary>
        /// Like the other nullable dates, this stays null when never set, while the decimal total
        /// beside it reads 0 in the same situation. A reader must not take a 0 total as proof that
        /// a date exists.
        /// </summary>
        public DateTime? GridCol_Ultimo_Apontamento_Data { get; set; }
        public decimal GridCol_Ultimo_Apontamento_Qtde_Total { get; set; }
        public bool GridCol_Apontado { get; set; }
        /// <summary>
        /// The frext datetime slots run 01 through 16, all DateTime? starting as null. The numeric,
        /// bit and varchar frext groups below also each have sixteen slots numbered the same way.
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
        /// These sixteen decimals start at 0, not decimal.MinValue, so an unset slot cannot be told
        /// apart from a stored zero.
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
        /// The sixteen frext bit slots all start false.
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
        /// The prext groups mirror the frext groups with sixteen datetime, sixteen numeric and
        /// sixteen varchar slots, and their defaults follow the same pattern.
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
        /// The prext numeric slots start at 0, unlike the decimals from the later initialized
        /// block, which start at decimal.MinValue.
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
        /// <summary>
        /// From here to the end of the class, every property has an initializer. The initializer
        /// runs only when the instance is constructed, so a later assignment of null to a string
        /// property stores null rather than string.Empty.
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
        /// DateTime.MinValue is a valid DateTime, so it survives comparisons and formatting without
        /// error. Code that sorts or filters by these two dates will place any unset row at the
        /// earliest possible position.
        /// </summary>
        public DateTime GridCol_Data_Emissao_OP { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Data_Previsao_OP { get; set; } = DateTime.MinValue;
        public string GridCol_Programada { get; set; } = string.Empty;
        public string GridCol_Mapa { get; set; } = string.Empty;
        public string GridCol_Tipo_OP { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public string GridCol_Almx_MP { get; set; } = string.Empty;
        public string GridCol_Almx_PA { get; set; } = string.Empty;
        public string GridCol_Almx_WIP { get; set; } = string.Empty;
        public string GridCol_PA_Fabricante { get; set; } = string.Empty;
        public string GridCol_PV_Doc_Atendido { get; set; } = string.Empty;
        /// <summary>
        /// decimal.MinValue is a large negative number, not zero, so summing an unset value
        /// silently distorts a total. For example, decimal.MinValue + 5m stays near MinValue, and
        /// decimal.MinValue - 1m throws OverflowException because decimal arithmetic is always
        /// checked.
        /// </summary>
        public decimal GridCol_PA_Peso_Liquido_Unit { get; set; } = decimal.MinValue;
        public decimal GridCol_OP_Peso_Liquido_Total { get; set; } = decimal.MinValue;
        public decimal GridCol_OP_Peso_Liquido_Produzido { get; set; } = decimal.MinValue;
        public decimal GridCol_OP_Peso_Liquido_Pendente { get; set; } = decimal.MinValue;
        /// <summary>
        /// int.MinValue has no positive counterpart in int. Math.Abs on it throws
        /// OverflowException, and negating it in an unchecked context yields int.MinValue again.
        /// </summary>
        public int GridCol_OP_Lead_Time_Previsto { get; set; } = int.MinValue;
        public string GridCol_podp_dep_pror_fkey { get; set; } = string.Empty;
        public string GridCol_podp_pkey { get; set; } = string.Empty;
        public string GridCol_selo_pkey { get; set; } = string.Empty;
        /// <summary>
        /// This decimal also starts at decimal.MinValue, whereas GridCol_PV_Qtde_Faturada and
        /// GridCol_PV_Qtde_Solicitada above start at 0. Code comparing or subtracting these PV
        /// quantities must handle both initial values.
        /// </summary>
        public decimal GridCol_PV_Qtde_Pendente { get; set; } = decimal.MinValue;
        public decimal GridCol_PV_Total_Produto { get; set; } = decimal.MinValue;
        public string GridCol_Status_OP { get; set; } = string.Empty;
        /// <summary>
        /// This property is initialized to decimal.MinValue like the weight properties. Any
        /// arithmetic that combines it with them before all have been assigned follows the overflow
        /// rule described for GridCol_PA_Peso_Liquido_Unit.
        /// </summary>
        public decimal GridCol_OP_Total_Liquido { get; set; } = decimal.MinValue;
        public string GridCol_Usuario_Criador { get; set; } = string.Empty;
        public string GridCol_Ultimo_Apontamento_Operacao { get; set; } = string.Empty;
        public decimal GridCol_PA_Saldo_Disponivel { get; set; } = decimal.MinValue;
        /// <summary>
        /// This is an int starting at int.MinValue. A difference of 0 is a real assigned value
        /// here, and only int.MinValue means the property was never set.
        /// </summary>
        public int GridCol_Rota_MP_Diff { get; set; } = int.MinValue;
        /// <summary>
        /// The minimum and maximum both start at decimal.MinValue, so a check such as saldo below
        /// minimum is never true for an unset minimum. A check such as saldo above maximum is
        /// always true for an unset maximum unless the saldo is also unset.
        /// </summary>
        public decimal GridCol_PA_Minimo { get; set; } = decimal.MinValue;
        public decimal GridCol_PA_Maximo { get; set; } = decimal.MinValue;
        public string GridCol_Prom_Lote_Previsto { get; set; } = string.Empty;
        public string GridCol_CRM_Ultimo_Evento { get; set; } = string.Empty;
        /// <summary>
        /// The sixteen frext varchar slots start as string.Empty, so a consumer can call string
        /// members on them without a null check until something assigns null.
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
        /// The prext varchar slots have the same defaults and the same null caveat as the frext
        /// varchar slots above.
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
        /// The quantity and weight here start at decimal.MinValue. Multiplying them together
        /// overflows and throws, so both need to be assigned before any product of the two is
        /// computed.
        /// </summary>
        public decimal GridCol_AZ_Qtde_Cachos { get; set; } = decimal.MinValue;
        public string GridCol_AZ_PV_Tag_Identificacao { get; set; } = string.Empty;
        /// <summary>
        /// This is the last property. The class declares no constructor, so the parameterless
        /// default constructor and the initializers above are the only things that set values
        /// before the caller takes over.
        /// </summary>
        public decimal GridCol_AZ_Peso_Cacho { get; set; } = decimal.MinValue;
    }
}
