/*
 * Holds one row of values whose members are named as grid columns, as a plain mutable object. Each
 * member is a public get/set property that only stores and returns its value, and no member is
 * computed from another. Whatever code builds a row assigns the values and other code reads them
 * back; the instance holds all the state, and calls can come in any order. The starting values
 * show which columns are unset: strings start empty, booleans false, nullable dates null,
 * non-nullable dates DateTime.MinValue, and numbers either 0 or the type's MinValue. A closing
 * region adds numbered spare columns of several kinds.
 */
#region Usings

using System;

#endregion

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// There is no constructor, so the compiler's parameterless one is used and every member takes
    /// its value from its initializer. No setter checks or changes what it receives, so any value
    /// is stored as given, including null for the string and nullable members and negative numbers.
    /// </summary>
    public class Manutencao_OP_Sintetico_GridCol
    {
        #region Campos da Grid

        /// <summary>
        /// Both start at 0. As plain auto-properties they are independent of every other member and
        /// are never recounted when other columns change.
        /// </summary>
        public int GridCol_Eventos { get; set; } = 0;
        public int GridCol_Anexos { get; set; } = 0;

        #endregion

        #region Ptoperties

        /// <summary>
        /// Starts at 0 rather than a sentinel value. A row whose ID was never assigned therefore
        /// reads the same as one assigned 0, so code that must tell the two apart cannot rely on
        /// this property alone.
        /// </summary>
        public int GridCol_ID_OP { get; set; } = 0;
        /// <summary>
        /// String columns start as String.Empty rather than null, so a reader can call Length or
        /// Trim on a fresh instance without a null check. That holds only until a caller assigns
        /// null, because the setter stores whatever it is given.
        /// </summary>
        public string GridCol_Pkey_OP { get; set; } = String.Empty;
        public string GridCol_Numero_OP { get; set; } = String.Empty;
        public string GridCol_Classificao { get; set; } = String.Empty;
        public string GridCol_Numero_PV { get; set; } = String.Empty;
        public string GridCol_Cliente_Fantasia { get; set; } = String.Empty;
        public string GridCol_Produto_Pkey { get; set; } = String.Empty;
        public string GridCol_Produto_Codigo { get; set; } = String.Empty;
        public string GridCol_Produto_Descricao { get; set; } = String.Empty;
        /// <summary>
        /// Non-nullable dates start at DateTime.MinValue, the earliest value the type can hold, so
        /// an unassigned date sorts before every real one. Detect it by comparing with
        /// DateTime.MinValue. Stepping back from it, for example with AddDays(-1), throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DateTime GridCol_Data_Emissao_OP { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Data_Previsao_OP { get; set; } = DateTime.MinValue;
        /// <summary>
        /// DebuggerBrowsable with Never hides this private backing field from debugger variable
        /// windows, so only the public property appears there. Every explicit backing field in the
        /// class carries the same attribute.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _GridCol_Data_Previsao_OP_Original = null;
        /// <summary>
        /// Unlike the two dates above, this one is nullable and starts as null, so no value means
        /// null rather than DateTime.MinValue. Reading .Value while it is null throws
        /// InvalidOperationException, so check HasValue or use GetValueOrDefault first.
        /// </summary>
        public DateTime? GridCol_Data_Previsao_OP_Original { get => _GridCol_Data_Previsao_OP_Original; set => _GridCol_Data_Previsao_OP_Original = value; }        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Solicitada = 0;
        /// <summary>
        /// The explicit backing field changes nothing at run time compared with an auto-property.
        /// It starts at 0, so unlike the decimal.MinValue columns further down, an unset quantity
        /// reads as zero.
        /// </summary>
        public decimal GridCol_Qtde_Solicitada { get => _GridCol_Qtde_Solicitada; set => _GridCol_Qtde_Solicitada = value; }        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Solicitada_Unificada = 0;
        public decimal GridCol_Qtde_Solicitada_Unificada { get => _GridCol_Qtde_Solicitada_Unificada; set => _GridCol_Qtde_Solicitada_Unificada = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Em_RQ = 0;
        public decimal GridCol_Qtde_Em_RQ { get => _GridCol_Qtde_Em_RQ; set => _GridCol_Qtde_Em_RQ = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Produzida = 0;
        public decimal GridCol_Qtde_Produzida { get => _GridCol_Qtde_Produzida; set => _GridCol_Qtde_Produzida = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Desvio = 0;
        public decimal GridCol_Qtde_Desvio { get => _GridCol_Qtde_Desvio; set => _GridCol_Qtde_Desvio = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Pendente = 0;
        /// <summary>
        /// This pending quantity is stored, not derived. Setting GridCol_Qtde_Solicitada or
        /// GridCol_Qtde_Produzida leaves it untouched: with 100 requested and 30 produced, it still
        /// returns whatever was last assigned, not 70. Any relation between these quantities has to
        /// be kept by the caller.
        /// </summary>
        public decimal GridCol_Qtde_Pendente { get => _GridCol_Qtde_Pendente; set => _GridCol_Qtde_Pendente = value; }
        public string GridCol_Programada { get; set; } = String.Empty;
        public string GridCol_Mapa { get; set; } = String.Empty;
        public string GridCol_Tipo_OP { get; set; } = String.Empty;
        public string GridCol_Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// A plain int starting at 0 with no range check, so any int the caller assigns is kept,
        /// negative values included.
        /// </summary>
        public int GridCol_Seli_Criticidade { get; set; } = 0;
        /// <summary>
        /// A stored flag, not computed from GridCol_Data_Previsao_OP or from the current time. It
        /// stays false until a caller sets it and does not change when the date is reassigned.
        /// </summary>
        public Boolean GridCol_Data_Prevista_Vencida { get; set; } = false;
        public int GridCol_post_color { get; set; } = 0;
        public int GridCol_Inspecao { get; set; } = 0;
        public string GridCol_Almx_MP { get; set; } = String.Empty;
        public string GridCol_Almx_PA { get; set; } = String.Empty;
        public string GridCol_Almx_WIP { get; set; } = String.Empty;
        public string GridCol_PA_Fabricante { get; set; } = String.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_PV_Qtde_Faturada = 0;
        /// <summary>
        /// Both PV quantities backed by explicit fields start at 0, so a zero here can mean either
        /// an assigned zero or no assignment at all.
        /// </summary>
        public decimal GridCol_PV_Qtde_Faturada { get => _GridCol_PV_Qtde_Faturada; set => _GridCol_PV_Qtde_Faturada = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_PV_Qtde_Solicitada = 0;
        public decimal GridCol_PV_Qtde_Solicitada { get => _GridCol_PV_Qtde_Solicitada; set => _GridCol_PV_Qtde_Solicitada = value; }

        public string GridCol_PV_Doc_Atendido { get; set; } = String.Empty;
        /// <summary>
        /// Starts at 0 like the other int columns, with no check on its range.
        /// </summary>
        public int GridCol_PV_nItem { get; set; } = 0;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _GridCol_PV_Data_Entrega_Cliente = null;
        /// <summary>
        /// Nullable and null until set. In C#, a comparison such as &lt; or &gt; with a null
        /// operand yields false, so a null delivery date counts as neither before nor after any
        /// other date in such a test.
        /// </summary>
        public DateTime? GridCol_PV_Data_Entrega_Cliente { get => _GridCol_PV_Data_Entrega_Cliente; set => _GridCol_PV_Data_Entrega_Cliente = value; }

        /// <summary>
        /// From here on, many numeric columns start at decimal.MinValue instead of 0, which lets a
        /// reader tell never assigned from a real zero. Arithmetic on an unassigned value can then
        /// overflow: decimal.MinValue multiplied by 2, or plus any negative number, throws
        /// OverflowException. Even a result that fits is a huge negative figure rather than
        /// something near zero.
        /// </summary>
        public decimal GridCol_PA_Peso_Liquido_Unit { get; set; } = decimal.MinValue;
        /// <summary>
        /// Stored independently of the unit weight above. This total is not computed from
        /// GridCol_PA_Peso_Liquido_Unit times a quantity, and the produced and pending weights
        /// below are not checked against it, so the caller must set all four.
        /// </summary>
        public decimal GridCol_OP_Peso_Liquido_Total { get; set; } = decimal.MinValue;
        public decimal GridCol_OP_Peso_Liquido_Produzido { get; set; } = decimal.MinValue;
        public decimal GridCol_OP_Peso_Liquido_Pendente { get; set; } = decimal.MinValue;
        /// <summary>
        /// Starts at Int32.MinValue, which has no positive int counterpart. Math.Abs on it always
        /// throws OverflowException. Negating it throws in checked code and returns Int32.MinValue
        /// unchanged in unchecked code.
        /// </summary>
        public int GridCol_OP_Lead_Time_Previsto { get; set; } = Int32.MinValue;
        public string GridCol_podp_dep_pror_fkey { get; set; } = String.Empty;
        public string GridCol_podp_pkey { get; set; } = String.Empty;
        public string GridCol_selo_pkey { get; set; } = String.Empty;
        /// <summary>
        /// Unlike GridCol_Qtde_Pendente, which starts at 0, this pending column starts at
        /// decimal.MinValue. The two therefore cannot be tested for unset the same way: one needs a
        /// sentinel check, the other cannot be told apart from zero.
        /// </summary>
        public decimal GridCol_PV_Qtde_Pendente { get; set; } = decimal.MinValue;
        /// <summary>
        /// A stored value that starts at decimal.MinValue. It is not derived from the PV quantities
        /// or from any other member.
        /// </summary>
        public decimal GridCol_PV_Total_Produto { get; set; } = decimal.MinValue;
        public string GridCol_Status_OP { get; set; } = String.Empty;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _GridCol_PV_Data_Entrega_PCP = null;
        /// <summary>
        /// Nullable and null until set, like the other PV delivery date above. The two are separate
        /// values, and setting one leaves the other unchanged.
        /// </summary>
        public DateTime? GridCol_PV_Data_Entrega_PCP { get => _GridCol_PV_Data_Entrega_PCP; set => _GridCol_PV_Data_Entrega_PCP = value; }

        /// <summary>
        /// Starts at decimal.MinValue. It is separate from GridCol_OP_Peso_Liquido_Total, and
        /// nothing in the class copies one into the other.
        /// </summary>
        public decimal GridCol_OP_Total_Liquido { get; set; } = decimal.MinValue;
        public string GridCol_Usuario_Criador { get; set; } = String.Empty;
        public string GridCol_Ultimo_Apontamento_Operacao { get; set; } = String.Empty;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _GridCol_Ultimo_Apontamento_Data = null;
        /// <summary>
        /// This group has a nullable date starting at null, a decimal starting at 0 and a flag
        /// starting false. The class does not tie them together, so GridCol_Apontado can be true
        /// while this date is still null unless the caller keeps them aligned.
        /// </summary>
        public DateTime? GridCol_Ultimo_Apontamento_Data { get => _GridCol_Ultimo_Apontamento_Data; set => _GridCol_Ultimo_Apontamento_Data = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _GridCol_Ultimo_Apontamento_Qtde_Total = 0;
        public decimal GridCol_Ultimo_Apontamento_Qtde_Total { get => _GridCol_Ultimo_Apontamento_Qtde_Total; set => _GridCol_Ultimo_Apontamento_Qtde_Total = value; }
        public Boolean GridCol_Apontado { get; set; } = false;
        /// <summary>
        /// Starts at decimal.MinValue. On a fresh row, a test such as saldo &lt; GridCol_PA_Minimo
        /// compares MinValue with MinValue and yields false, so check for the sentinel before
        /// drawing a conclusion.
        /// </summary>
        public decimal GridCol_PA_Saldo_Disponivel { get; set; } = decimal.MinValue;
        /// <summary>
        /// Starts at Int32.MinValue. Subtracting any positive number overflows: it throws in
        /// checked code, and in unchecked code Int32.MinValue - 1 wraps to Int32.MaxValue.
        /// </summary>
        public int GridCol_Rota_MP_Diff { get; set; } = Int32.MinValue;
        /// <summary>
        /// Minimum and maximum both start at decimal.MinValue, and nothing enforces
        /// GridCol_PA_Minimo &lt;= GridCol_PA_Maximo. A range test on two unassigned values
        /// compares MinValue with MinValue and passes.
        /// </summary>
        public decimal GridCol_PA_Minimo { get; set; } = decimal.MinValue;
        public decimal GridCol_PA_Maximo { get; set; } = decimal.MinValue;
        public string GridCol_Prom_Lote_Previsto { get; set; } = String.Empty;
        public string GridCol_CRM_Ultimo_Evento { get; set; } = String.Empty;

        #region Colunas Futuras

        /// <summary>
        /// The spare columns come in numbered sets of 16 per kind. The frext group has date, text,
        /// bit and numeric sets; the prext group has date, text and numeric sets and no bit set.
        /// Each member starts at the default of its kind: null, String.Empty, false or 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_01 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_02 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_03 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_04 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_05 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_06 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_07 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_08 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_09 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_10 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_11 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_12 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_13 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_14 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_15 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_frext_datetime_16 = null;
        /// <summary>
        /// Each property forwards to the private field with the same number declared above. Adding
        /// another number needs both a field and a property, or an auto-property, which behaves the
        /// same.
        /// </summary>
        public DateTime? GridCol_frext_datetime_01 { get => _GridCol_frext_datetime_01; set => _GridCol_frext_datetime_01 = value; }
        public DateTime? GridCol_frext_datetime_02 { get => _GridCol_frext_datetime_02; set => _GridCol_frext_datetime_02 = value; }
        public DateTime? GridCol_frext_datetime_03 { get => _GridCol_frext_datetime_03; set => _GridCol_frext_datetime_03 = value; }
        public DateTime? GridCol_frext_datetime_04 { get => _GridCol_frext_datetime_04; set => _GridCol_frext_datetime_04 = value; }
        public DateTime? GridCol_frext_datetime_05 { get => _GridCol_frext_datetime_05; set => _GridCol_frext_datetime_05 = value; }
        public DateTime? GridCol_frext_datetime_06 { get => _GridCol_frext_datetime_06; set => _GridCol_frext_datetime_06 = value; }
        public DateTime? GridCol_frext_datetime_07 { get => _GridCol_frext_datetime_07; set => _GridCol_frext_datetime_07 = value; }
        public DateTime? GridCol_frext_datetime_08 { get => _GridCol_frext_datetime_08; set => _GridCol_frext_datetime_08 = value; }
        public DateTime? GridCol_frext_datetime_09 { get => _GridCol_frext_datetime_09; set => _GridCol_frext_datetime_09 = value; }
        public DateTime? GridCol_frext_datetime_10 { get => _GridCol_frext_datetime_10; set => _GridCol_frext_datetime_10 = value; }
        public DateTime? GridCol_frext_datetime_11 { get => _GridCol_frext_datetime_11; set => _GridCol_frext_datetime_11 = value; }
        public DateTime? GridCol_frext_datetime_12 { get => _GridCol_frext_datetime_12; set => _GridCol_frext_datetime_12 = value; }
        public DateTime? GridCol_frext_datetime_13 { get => _GridCol_frext_datetime_13; set => _GridCol_frext_datetime_13 = value; }
        public DateTime? GridCol_frext_datetime_14 { get => _GridCol_frext_datetime_14; set => _GridCol_frext_datetime_14 = value; }
        public DateTime? GridCol_frext_datetime_15 { get => _GridCol_frext_datetime_15; set => _GridCol_frext_datetime_15 = value; }
        public DateTime? GridCol_frext_datetime_16 { get => _GridCol_frext_datetime_16; set => _GridCol_frext_datetime_16 = value; }
        /// <summary>
        /// The text spare columns are auto-properties starting at String.Empty, the same as the
        /// named string columns.
        /// </summary>
        public string GridCol_frext_varchar_01 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_02 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_03 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_04 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_05 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_06 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_07 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_08 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_09 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_10 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_11 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_12 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_13 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_14 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_15 { get; set; } = String.Empty;
        public string GridCol_frext_varchar_16 { get; set; } = String.Empty;
        /// <summary>
        /// Sixteen bit columns, all false at first. The prext group has no bit set, so code that
        /// maps both groups kind by kind must skip bits for prext.
        /// </summary>
        public Boolean GridCol_frext_bit_01 { get; set; } = false;
        public Boolean GridCol_frext_bit_02 { get; set; } = false;
        public Boolean GridCol_frext_bit_03 { get; set; } = false;
        public Boolean GridCol_frext_bit_04 { get; set; } = false;
        public Boolean GridCol_frext_bit_05 { get; set; } = false;
        public Boolean GridCol_frext_bit_06 { get; set; } = false;
        public Boolean GridCol_frext_bit_07 { get; set; } = false;
        public Boolean GridCol_frext_bit_08 { get; set; } = false;
        public Boolean GridCol_frext_bit_09 { get; set; } = false;
        public Boolean GridCol_frext_bit_10 { get; set; } = false;
        public Boolean GridCol_frext_bit_11 { get; set; } = false;
        public Boolean GridCol_frext_bit_12 { get; set; } = false;
        public Boolean GridCol_frext_bit_13 { get; set; } = false;
        public Boolean GridCol_frext_bit_14 { get; set; } = false;
        public Boolean GridCol_frext_bit_15 { get; set; } = false;
        public Boolean GridCol_frext_bit_16 { get; set; } = false;
        /// <summary>
        /// The spare numeric fields start at 0, not decimal.MinValue. An unset spare numeric
        /// therefore reads as zero, and a sum over these columns starts from a real zero rather
        /// than from the sentinel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_01 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_02 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_03 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_04 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_05 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_06 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_07 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_08 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_09 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_10 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_11 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_12 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_13 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_14 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_15 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_frext_numeric_16 = 0;
        public decimal GridCol_frext_numeric_01 { get => _GridCol_frext_numeric_01; set => _GridCol_frext_numeric_01 = value; }
        public decimal GridCol_frext_numeric_02 { get => _GridCol_frext_numeric_02; set => _GridCol_frext_numeric_02 = value; }
        public decimal GridCol_frext_numeric_03 { get => _GridCol_frext_numeric_03; set => _GridCol_frext_numeric_03 = value; }
        public decimal GridCol_frext_numeric_04 { get => _GridCol_frext_numeric_04; set => _GridCol_frext_numeric_04 = value; }
        public decimal GridCol_frext_numeric_05 { get => _GridCol_frext_numeric_05; set => _GridCol_frext_numeric_05 = value; }
        public decimal GridCol_frext_numeric_06 { get => _GridCol_frext_numeric_06; set => _GridCol_frext_numeric_06 = value; }
        public decimal GridCol_frext_numeric_07 { get => _GridCol_frext_numeric_07; set => _GridCol_frext_numeric_07 = value; }
        public decimal GridCol_frext_numeric_08 { get => _GridCol_frext_numeric_08; set => _GridCol_frext_numeric_08 = value; }
        public decimal GridCol_frext_numeric_09 { get => _GridCol_frext_numeric_09; set => _GridCol_frext_numeric_09 = value; }
        public decimal GridCol_frext_numeric_10 { get => _GridCol_frext_numeric_10; set => _GridCol_frext_numeric_10 = value; }
        public decimal GridCol_frext_numeric_11 { get => _GridCol_frext_numeric_11; set => _GridCol_frext_numeric_11 = value; }
        public decimal GridCol_frext_numeric_12 { get => _GridCol_frext_numeric_12; set => _GridCol_frext_numeric_12 = value; }
        public decimal GridCol_frext_numeric_13 { get => _GridCol_frext_numeric_13; set => _GridCol_frext_numeric_13 = value; }
        public decimal GridCol_frext_numeric_14 { get => _GridCol_frext_numeric_14; set => _GridCol_frext_numeric_14 = value; }
        public decimal GridCol_frext_numeric_15 { get => _GridCol_frext_numeric_15; set => _GridCol_frext_numeric_15 = value; }
        public decimal GridCol_frext_numeric_16 { get => _GridCol_frext_numeric_16; set => _GridCol_frext_numeric_16 = value; }
        /// <summary>
        /// The prext dates follow the frext dates: 16 nullable fields starting at null, hidden from
        /// the debugger, with their properties after them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_01 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_02 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_03 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_04 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_05 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_06 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_07 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_08 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_09 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_10 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_11 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_12 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_13 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_14 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_15 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _GridCol_prext_datetime_16 = null;
        public DateTime? GridCol_prext_datetime_01 { get => _GridCol_prext_datetime_01; set => _GridCol_prext_datetime_01 = value; }
        public DateTime? GridCol_prext_datetime_02 { get => _GridCol_prext_datetime_02; set => _GridCol_prext_datetime_02 = value; }
        public DateTime? GridCol_prext_datetime_03 { get => _GridCol_prext_datetime_03; set => _GridCol_prext_datetime_03 = value; }
        public DateTime? GridCol_prext_datetime_04 { get => _GridCol_prext_datetime_04; set => _GridCol_prext_datetime_04 = value; }
        public DateTime? GridCol_prext_datetime_05 { get => _GridCol_prext_datetime_05; set => _GridCol_prext_datetime_05 = value; }
        public DateTime? GridCol_prext_datetime_06 { get => _GridCol_prext_datetime_06; set => _GridCol_prext_datetime_06 = value; }
        public DateTime? GridCol_prext_datetime_07 { get => _GridCol_prext_datetime_07; set => _GridCol_prext_datetime_07 = value; }
        public DateTime? GridCol_prext_datetime_08 { get => _GridCol_prext_datetime_08; set => _GridCol_prext_datetime_08 = value; }
        public DateTime? GridCol_prext_datetime_09 { get => _GridCol_prext_datetime_09; set => _GridCol_prext_datetime_09 = value; }
        public DateTime? GridCol_prext_datetime_10 { get => _GridCol_prext_datetime_10; set => _GridCol_prext_datetime_10 = value; }
        public DateTime? GridCol_prext_datetime_11 { get => _GridCol_prext_datetime_11; set => _GridCol_prext_datetime_11 = value; }
        public DateTime? GridCol_prext_datetime_12 { get => _GridCol_prext_datetime_12; set => _GridCol_prext_datetime_12 = value; }
        public DateTime? GridCol_prext_datetime_13 { get => _GridCol_prext_datetime_13; set => _GridCol_prext_datetime_13 = value; }
        public DateTime? GridCol_prext_datetime_14 { get => _GridCol_prext_datetime_14; set => _GridCol_prext_datetime_14 = value; }
        public DateTime? GridCol_prext_datetime_15 { get => _GridCol_prext_datetime_15; set => _GridCol_prext_datetime_15 = value; }
        public DateTime? GridCol_prext_datetime_16 { get => _GridCol_prext_datetime_16; set => _GridCol_prext_datetime_16 = value; }
        /// <summary>
        /// Sixteen text columns starting at String.Empty, numbered to match the frext text set.
        /// </summary>
        public string GridCol_prext_varchar_01 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_02 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_03 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_04 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_05 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_06 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_07 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_08 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_09 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_10 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_11 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_12 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_13 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_14 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_15 { get; set; } = String.Empty;
        public string GridCol_prext_varchar_16 { get; set; } = String.Empty;
        /// <summary>
        /// Like the frext numerics, these start at 0 and are hidden from the debugger, with one
        /// forwarding property each below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_01 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_02 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_03 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_04 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_05 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_06 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_07 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_08 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_09 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_10 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_11 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_12 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_13 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_14 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_15 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal _GridCol_prext_numeric_16 = 0;
        public decimal GridCol_prext_numeric_01 { get => _GridCol_prext_numeric_01; set => _GridCol_prext_numeric_01 = value; }
        public decimal GridCol_prext_numeric_02 { get => _GridCol_prext_numeric_02; set => _GridCol_prext_numeric_02 = value; }
        public decimal GridCol_prext_numeric_03 { get => _GridCol_prext_numeric_03; set => _GridCol_prext_numeric_03 = value; }
        public decimal GridCol_prext_numeric_04 { get => _GridCol_prext_numeric_04; set => _GridCol_prext_numeric_04 = value; }
        public decimal GridCol_prext_numeric_05 { get => _GridCol_prext_numeric_05; set => _GridCol_prext_numeric_05 = value; }
        public decimal GridCol_prext_numeric_06 { get => _GridCol_prext_numeric_06; set => _GridCol_prext_numeric_06 = value; }
        public decimal GridCol_prext_numeric_07 { get => _GridCol_prext_numeric_07; set => _GridCol_prext_numeric_07 = value; }
        public decimal GridCol_prext_numeric_08 { get => _GridCol_prext_numeric_08; set => _GridCol_prext_numeric_08 = value; }
        public decimal GridCol_prext_numeric_09 { get => _GridCol_prext_numeric_09; set => _GridCol_prext_numeric_09 = value; }
        public decimal GridCol_prext_numeric_10 { get => _GridCol_prext_numeric_10; set => _GridCol_prext_numeric_10 = value; }
        public decimal GridCol_prext_numeric_11 { get => _GridCol_prext_numeric_11; set => _GridCol_prext_numeric_11 = value; }
        public decimal GridCol_prext_numeric_12 { get => _GridCol_prext_numeric_12; set => _GridCol_prext_numeric_12 = value; }
        public decimal GridCol_prext_numeric_13 { get => _GridCol_prext_numeric_13; set => _GridCol_prext_numeric_13 = value; }
        public decimal GridCol_prext_numeric_14 { get => _GridCol_prext_numeric_14; set => _GridCol_prext_numeric_14 = value; }
        public decimal GridCol_prext_numeric_15 { get => _GridCol_prext_numeric_15; set => _GridCol_prext_numeric_15 = value; }
        public decimal GridCol_prext_numeric_16 { get => _GridCol_prext_numeric_16; set => _GridCol_prext_numeric_16 = value; }
        /// <summary>
        /// The three AZ columns sit inside the spare-column region but are named like the regular
        /// columns. The two decimals start at decimal.MinValue, while every spare numeric starts at
        /// 0.
        /// </summary>
        public decimal GridCol_AZ_Qtde_Cachos { get; set; } = decimal.MinValue;
        public string GridCol_AZ_PV_Tag_Identificacao { get; set; } = String.Empty;
        /// <summary>
        /// Stored apart from GridCol_AZ_Qtde_Cachos; no product or total of the two is computed or
        /// kept here.
        /// </summary>
        public decimal GridCol_AZ_Peso_Cacho { get; set; } = decimal.MinValue;

        #endregion

        #endregion
    }
}
