/*
 * Holds one line of the fiscal entry book. This includes the movement type, suffix and product
 * references, the item's codes and CST values, and its ICMS, IPI, PIS and COFINS base, rate and
 * amount. A nested clsDoc_Terceiro holds a parallel set of tax values taken from a linked
 * third-party document, and Tipo_Vinculo records the kind of link. Most amounts are plain
 * decimals. Total_Produto is computed from them, and setting Sufixo_ID loads the suffix object
 * from the database.
 */
using System.Diagnostics;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_Item
    {
        public Objetos.clsTipo_Movimento Tipo_Movimento { get; set; }

        /// <summary>
        /// Returns an empty string rather than null when no movement type is attached. Prod_Pkey
        /// follows the same rule for Produto.
        /// </summary>
        public string Moty_Pkey
        {
            get
            {
                if (Tipo_Movimento != null)
                    return Tipo_Movimento.Pkey;
                else
                    return string.Empty;
            }
        }

        public Objetos.clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo { get; set; }
        public Objetos.clsProduto Produto { get; set; }

        public string Prod_Pkey
        {
            get
            {
                if (Produto != null)
                    return Produto.Pkey;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unlike Moty_Pkey, this getter has no null check, so Tipo_Movimento must be set before it
        /// is read. For example, Codigo "10" and Nome "Compra" give "10 - Compra".
        /// </summary>
        public string Tipo_Movimento_Desc
        {
            get
            {
                return Tipo_Movimento.Codigo + " - " + Tipo_Movimento.Nome;
            }
        }

        /// <summary>
        /// Returns null, not an empty string, when no suffix is attached, which differs from the
        /// Pkey getters above.
        /// </summary>
        public string Sufixo_ID
        {
            get
            {
                if (Tipo_Movimento_Sufixo != null)
                    return Tipo_Movimento_Sufixo.ID;
                else
                    return null;
            }
            // A non-blank value opens a connection from the global logon connection string, builds
            // a new suffix object with that ID and loads it, then closes the connection. A blank
            // or null value detaches the suffix. Assigning this property therefore means a
            // database round trip.
            set
            {
                if (!value.IsNullOrWhiteSpace())
                {
                    CALTARIX.ConexaoSqlClient conn = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    Tipo_Movimento_Sufixo = new Objetos.clsTipo_Movimento_Sufixo(null, conn);
                    Tipo_Movimento_Sufixo.ID = value;
                    Tipo_Movimento_Sufixo.Carregar();
                    conn.Fechar();
                }
                else
                {
                    Tipo_Movimento_Sufixo = null;
                }
            }
        }

        public string ID { get; set; } = string.Empty;
        public int nItem { get; set; } = 0;

        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        public string CFOP { get; set; } = string.Empty;
        public string NCM { get; set; } = string.Empty;

        /// <summary>
        /// The backing fields are hidden from the debugger so that only the property appears in
        /// watch windows. The same attribute is used on every decimal below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sa = 0;
        public decimal Quantidade { get => sa; set => sa = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sb = 0;
        public decimal Unitario { get => sb; set => sb = value; }

        /// <summary>
        /// Computed on each read and never stored, with no rounding. For example, 2.5 × 4.00 gives
        /// 10.000, because the decimal scales add.
        /// </summary>
        public decimal Total_Produto { get => Quantidade * Unitario; }

        public string CST_Origem { get; set; } = string.Empty;
        public string CST_ICMS { get; set; } = string.Empty;
        public string CST_IPI { get; set; } = string.Empty;
        public string CST_PIS { get; set; } = string.Empty;
        public string CST_COFINS { get; set; } = string.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sc = 0;
        public decimal ICMS_BC { get => sc; set => sc = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sd = 0;
        public decimal ICMS_Valor { get => sd; set => sd = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal se = 0;
        public decimal ICMS_Aliquota { get => se; set => se = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sf = 0;
        public decimal IPI_BC { get => sf; set => sf = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sg = 0;
        public decimal IPI_Valor { get => sg; set => sg = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sh = 0;
        public decimal IPI_Aliquota { get => sh; set => sh = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal si = 0;
        public decimal PIS_BC { get => si; set => si = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sj = 0;
        public decimal PIS_Valor { get => sj; set => sj = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sk = 0;
        public decimal PIS_Aliquota { get => sk; set => sk = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sl = 0;
        public decimal COFINS_BC { get => sl; set => sl = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sm = 0;
        public decimal COFINS_Valor { get => sm; set => sm = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal sn = 0;
        public decimal COFINS_Aliquota { get => sn; set => sn = value; }

        public enum eTipo_Vinculo
        {
            Sem_Viculo = 0, Pre_DFe_NFe = 1, NF_Terceiros = 2
        }
        /// <summary>
        /// Defaults to Sem_Viculo, meaning no linked document.
        /// </summary>
        public eTipo_Vinculo Tipo_Vinculo { get; set; } = eTipo_Vinculo.Sem_Viculo;

        /// <summary>
        /// Holds the tax values of the linked third-party document separately from the item's own
        /// values, so both sets can be held side by side. It also carries ICMS_pRedBC and
        /// ICMS_vCredICMSSN, which the item itself does not have.
        /// </summary>
        public class clsDoc_Terceiro
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afn = 0;
            public decimal IPI_BC { get => afn; set => afn = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afo = 0;
            public decimal IPI_Aliquota { get => afo; set => afo = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afp = 0;
            public decimal IPI_Valor { get => afp; set => afp = value; }

            public string CST_ICMS { get; set; } = string.Empty;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afq = 0;
            public decimal ICMS_BC { get => afq; set => afq = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afr = 0;
            public decimal ICMS_Aliquota { get => afr; set => afr = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afs = 0;
            public decimal ICMS_Valor { get => afs; set => afs = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal aft = 0;
            public decimal ICMS_pRedBC { get => aft; set => aft = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afu = 0;
            public decimal ICMS_vCredICMSSN { get => afu; set => afu = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afv = 0;
            public decimal PIS_BC { get => afv; set => afv = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afw = 0;
            public decimal PIS_Aliquota { get => afw; set => afw = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afx = 0;
            public decimal PIS_Valor { get => afx; set => afx = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afy = 0;
            public decimal COFINS_BC { get => afy; set => afy = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal afz = 0;
            public decimal COFINS_Aliquota { get => afz; set => afz = value; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private decimal aga = 0;
            public decimal COFINS_Valor { get => aga; set => aga = value; }
        }
        /// <summary>
        /// Created with the item, so it is never null unless a caller assigns null. All of its
        /// decimals start at 0.
        /// </summary>
        public clsDoc_Terceiro Documento_Terceiro { get; set; } = new clsDoc_Terceiro();
    }
}
