/*
 * Carries one item line: its product identity, quantity and unit price, per-tax situation codes,
 * bases, values and rates, plus links to a movement type, a movement suffix and a product.
 * Total_Produto, Moty_Pkey, Prod_Pkey and Tipo_Movimento_Desc are computed on each read from those
 * values and links. Setting Sufixo_ID is the only member that reaches the database, loading the
 * suffix through a short-lived connection. A nested clsDoc_Terceiro is created with every item and
 * holds a separate set of tax figures.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using EVRANO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_Item
    {
        /// <summary>
        /// Sem_Viculo is the first member, so it is the enum default and the initial Tipo_Vinculo.
        /// </summary>
        public enum eTipo_Vinculo
        {
            Sem_Viculo,
            Pre_DFe_NFe,
            NF_Terceiros
        }
        public string ID { get; set; } = string.Empty;
        public int nItem { get; set; } = 0;

        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        public string CFOP { get; set; } = string.Empty;
        public string NCM { get; set; } = string.Empty;
        public double Quantidade { get; set; } = 0.0d;
        public double Unitario { get; set; } = 0.0d;
        /// <summary>
        /// Not stored but computed on each read, with no rounding. For example, Quantidade 3 and
        /// Unitario 2.5 give 7.5.
        /// </summary>
        public double Total_Produto
        {
            get
            {
                return Quantidade * Unitario;
            }
        }

        public string CST_Origem { get; set; } = string.Empty;
        public string CST_ICMS { get; set; } = string.Empty;
        public string CST_IPI { get; set; } = string.Empty;
        public string CST_PIS { get; set; } = string.Empty;
        public string CST_COFINS { get; set; } = string.Empty;

        public double ICMS_BC { get; set; } = 0.0d;
        public double ICMS_Valor { get; set; } = 0.0d;
        public double ICMS_Aliquota { get; set; } = 0.0d;

        public double IPI_BC { get; set; } = 0.0d;
        public double IPI_Valor { get; set; } = 0.0d;
        public double IPI_Aliquota { get; set; } = 0.0d;

        public double PIS_BC { get; set; } = 0.0d;
        public double PIS_Valor { get; set; } = 0.0d;
        public double PIS_Aliquota { get; set; } = 0.0d;

        public double COFINS_BC { get; set; } = 0.0d;
        public double COFINS_Valor { get; set; } = 0.0d;
        public double COFINS_Aliquota { get; set; } = 0.0d;

        public eTipo_Vinculo Tipo_Vinculo { get; set; } = eTipo_Vinculo.Sem_Viculo;
        public clsTipo_Movimento Tipo_Movimento { get; set; } 
        /// <summary>
        /// Returns an empty string rather than null when no movement type is linked.
        /// </summary>
        public string Moty_Pkey
        {
            get
            {
                if (this.Tipo_Movimento != null)
                    return this.Tipo_Movimento.Pkey;
                return string.Empty;
            }
        }
        public clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo { get; set; }

        public clsProduto Produto { get; set; }
        /// <summary>
        /// Taken from Produto.ID, and empty when no product is linked.
        /// </summary>
        public string Prod_Pkey
        {
            get
            {
                if (Produto != null)
                    return Produto.ID;
                return string.Empty;
            }
        }
        /// <summary>
        /// Needs Tipo_Movimento to be set, because Codigo and Nome are read from it without a
        /// check. For example, Codigo "12" and Nome "X" give "12 - X".
        /// </summary>
        public string Tipo_Movimento_Desc
        {
            get
            {
                return this.Tipo_Movimento.Codigo + " - " + this.Tipo_Movimento.Nome;
            }
        }
        /// <summary>
        /// Unlike Moty_Pkey and Prod_Pkey, the getter returns null, not an empty string, when no
        /// suffix is linked.
        /// </summary>
        public string Sufixo_ID
        {
            get
            {
                if (Tipo_Movimento_Sufixo != null)
                    return Tipo_Movimento_Sufixo.ID;
                return null;
            }
            set
            {
                // A non-blank ID replaces the suffix with a freshly loaded one. A connection is
                // built from GlobalUtil.Logon.String_Conexao, the new object receives the ID,
                // Carregar fills it, and the connection is closed. A blank value only unlinks the
                // suffix.
                if (!value.IsNullOrWhiteSpace())
                {
                    ConexaoSqlClient f = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    Tipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(null, f);
                    Tipo_Movimento_Sufixo.ID = value;
                    Tipo_Movimento_Sufixo.Carregar();
                    f.Fechar();
                }
                else
                {
                    Tipo_Movimento_Sufixo = null;
                }
            }
        }

        /// <summary>
        /// Keeps a linked third-party document's tax figures apart from the item's own, and adds
        /// ICMS_pRedBC and ICMS_vCredICMSSN, which the item lacks.
        /// </summary>
        public class clsDoc_Terceiro
        {
            public double IPI_BC { get; set; } = 0.0d;
            public double IPI_Aliquota { get; set; } = 0.0d;
            public double IPI_Valor { get; set; } = 0.0d;

            public string CST_ICMS { get; set; } = string.Empty;
            public double ICMS_BC { get; set; } = 0.0d;
            public double ICMS_Aliquota { get; set; } = 0.0d;
            public double ICMS_Valor { get; set; } = 0.0d;
            public double ICMS_pRedBC { get; set; } = 0.0d;
            public double ICMS_vCredICMSSN { get; set; } = 0.0d;

            public double PIS_BC { get; set; } = 0.0d;
            public double PIS_Aliquota { get; set; } = 0.0d;
            public double PIS_Valor { get; set; } = 0.0d;

            public double COFINS_BC { get; set; } = 0.0d;
            public double COFINS_Aliquota { get; set; } = 0.0d;
            public double COFINS_Valor { get; set; } = 0.0d;
        }
        /// <summary>
        /// Created along with the item, so it stays non-null unless it is replaced.
        /// </summary>
        public clsDoc_Terceiro Documento_Terceiro { get; set; } = new clsDoc_Terceiro();
    }
}
