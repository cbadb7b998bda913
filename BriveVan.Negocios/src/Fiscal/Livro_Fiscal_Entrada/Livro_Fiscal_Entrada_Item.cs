/*
 * One item line of the entry fiscal book: identifiers, links to movement type, suffix and product,
 * quantity and price, and base, rate, value and CST fields for ICMS, IPI, PIS and COFINS. Most
 * values are plain properties with zero or empty defaults. The derived ones read through linked
 * objects or compute from other fields. A nested object holds a second set of tax values taken
 * from the third-party document.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada {
    public class Livro_Fiscal_Entrada_Item {
        /// <summary>
        /// Says what the item is linked to. Tipo_Vinculo starts as Sem_Viculo, the zero value.
        /// </summary>
        public enum eTipo_Vinculo {
            Sem_Viculo = 0,
            Pre_DFe_NFe = 1,
            NF_Terceiros = 2
        }
        public Livro_Fiscal_Entrada_Item.eTipo_Vinculo Tipo_Vinculo { get; set; }
        public clsTipo_Movimento Tipo_Movimento { get; set; }
        /// <summary>
        /// Returns an empty string rather than null when no movement type is linked; Prod_Pkey does
        /// the same for Produto.
        /// </summary>
        public string Moty_Pkey { get { if (this.Tipo_Movimento != null) return this.Tipo_Movimento.Pkey; return string.Empty; } }
        public clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo { get; set; }
        public clsProduto Produto { get; set; }
        public string Prod_Pkey {
            get {
                if (Produto != null)
                    return Produto.Pkey;
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads Tipo_Movimento without a null check, so it must be set first. For example, Codigo
        /// "1" and Nome "Compra" give "1 - Compra".
        /// </summary>
        public string Tipo_Movimento_Desc { get { return this.Tipo_Movimento.Codigo + " - " + this.Tipo_Movimento.Nome; } }
        /// <summary>
        /// The getter returns null, not an empty string, when no suffix is linked.
        /// </summary>
        public string Sufixo_ID {
            get {
                if (Tipo_Movimento_Sufixo != null)
                    return Tipo_Movimento_Sufixo.ID;
                return null;
            } set {
                // A non-blank ID opens a connection from the global logon string, loads the suffix
                // with no session, then closes it. Every such assignment therefore hits the
                // database. A blank or whitespace ID just clears the link.
                if (!value.IsNullOrWhiteSpace()) {
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    Tipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo((clsSessao)null, objConexao);
                    Tipo_Movimento_Sufixo.ID = value;
                    Tipo_Movimento_Sufixo.Carregar();
                    objConexao.Fechar();
                } else
                    Tipo_Movimento_Sufixo = null;
            }
        }
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        public string CFOP { get; set; } = string.Empty;
        public string NCM { get; set; } = string.Empty;
        public int nItem { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Unitario { get; set; }
        /// <summary>
        /// Computed on each read and never stored, with no rounding; for example, 3 × 2.50 = 7.50.
        /// </summary>
        public decimal Total_Produto { get { return this.Quantidade * this.Unitario; } }
        public decimal ICMS_BC { get; set; } = decimal.Zero;
        public decimal ICMS_Valor { get; set; } = decimal.Zero;
        public decimal ICMS_Aliquota { get; set; } = decimal.Zero;
        public string CST_Origem { get; set; } = string.Empty;
        public string CST_ICMS { get; set; } = string.Empty;
        public decimal IPI_BC { get; set; } = decimal.Zero;
        public decimal IPI_Valor { get; set; } = decimal.Zero;
        public decimal IPI_Aliquota { get; set; } = decimal.Zero;
#pragma warning disable CA1707 // Remover os sublinhados dos nomes dos membros
        public string CST_IPI { get; set; } = string.Empty;
#pragma warning restore CA1707 // Remover os sublinhados dos nomes dos membros
        public decimal PIS_BC { get; set; } = decimal.Zero;
        public decimal PIS_Valor { get; set; } = decimal.Zero;
        public decimal PIS_Aliquota { get; set; } = decimal.Zero;
        public string CST_PIS { get; set; } = string.Empty;
        public decimal COFINS_BC { get; set; } = decimal.Zero;
        public decimal COFINS_Valor { get; set; } = decimal.Zero;
        public decimal COFINS_Aliquota { get; set; } = decimal.Zero;
        public string CST_COFINS { get; set; } = string.Empty;
        /// <summary>
        /// Created with the item, so it is never null unless a caller replaces it.
        /// </summary>
        public clsDoc_Terceiro Documento_Terceiro { get; set; } = new clsDoc_Terceiro();
        /// <summary>
        /// Tax values as stated on the third-party document, kept apart from the item's own fields.
        /// ICMS_pRedBC and ICMS_vCredICMSSN have no counterpart in the outer class.
        /// </summary>
        public class clsDoc_Terceiro {
            public decimal IPI_BC { get; set; } = decimal.Zero;
            public decimal IPI_Aliquota { get; set; } = decimal.Zero;
            public decimal IPI_Valor { get; set; } = decimal.Zero;
            public decimal ICMS_BC { get; set; } = decimal.Zero;
            public decimal ICMS_Aliquota { get; set; } = decimal.Zero;
            public decimal ICMS_Valor { get; set; } = decimal.Zero;

            public decimal ICMS_pRedBC { get; set; } = decimal.Zero;
            public decimal ICMS_vCredICMSSN { get; set; } = decimal.Zero;
            public string CST_ICMS { get; set; } = string.Empty;
            public decimal PIS_BC { get; set; } = decimal.Zero;
            public decimal PIS_Aliquota { get; set; } = decimal.Zero;
            public decimal PIS_Valor { get; set; } = decimal.Zero;
            public decimal COFINS_BC { get; set; } = decimal.Zero;
            public decimal COFINS_Aliquota { get; set; } = decimal.Zero;
            public decimal COFINS_Valor { get; set; } = decimal.Zero;
        }
    }
}
