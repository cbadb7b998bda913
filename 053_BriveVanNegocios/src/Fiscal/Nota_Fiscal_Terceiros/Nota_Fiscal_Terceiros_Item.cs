/*
 * Wraps one item record for editing in a grid: the public Nota_Fiscal_Item object holds the data,
 * and the properties here read and write through it. Carregar swaps in a freshly loaded record.
 * Ajustar_CST copies the four CST codes onto the record from the movement type or, where the
 * movement type has none, from the product.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Util;
using BriveVan.Objetos.Util.Collection;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    /// <summary>
    /// Estrutura de negócio para Nfe terceiros item
    /// </summary>
    public class Nota_Fiscal_Terceiros_Item : ClasseBaseConexao
    {   
        #region " Propriedades de Dados "

        /// <summary>
        /// This field is public and Carregar replaces it, so every wrapper property works on
        /// whichever instance is current. A reference kept from before a load still points to the
        /// old record.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Item;

        public clsProduto Produto
        {
            get => Nota_Fiscal_Item.Produto;
            set => Nota_Fiscal_Item.Produto = value;
        }

        public clsTipo_Movimento Tipo_Movimento
        {
            get => Nota_Fiscal_Item.TipoMovimento;
            set => Nota_Fiscal_Item.TipoMovimento = value;
        }

        /// <summary>
        /// Both properties read through Produto with no null check, so Produto must be set before
        /// the grid asks for them.
        /// </summary>
        public string GridCol_Codigo => Produto.Codigo;
        public string GridCol_Descricao => Produto.Descricao;
        /// <summary>
        /// A read gives an empty string when no CST object is attached. A write always attaches a
        /// new object that holds only the ID and drops the previous one. IPI, PIS and COFINS below
        /// follow the same pattern.
        /// </summary>
        public string GridCol_CST_ICMS
        {
            get
            {
                if (Nota_Fiscal_Item.CST_ICMS != null)
                    return Nota_Fiscal_Item.CST_ICMS.ID;
                else
                    return string.Empty;
            }
            set
            {
                Nota_Fiscal_Item.CST_ICMS = new clsCST_ICMS(mySessao) { ID = value };
            }
        }
        public string GridCol_CST_IPI
        {
            get
            {
                if (Nota_Fiscal_Item.CST_IPI != null)
                    return Nota_Fiscal_Item.CST_IPI.ID;
                else
                    return string.Empty;
            }
            set
            {
                Nota_Fiscal_Item.CST_IPI = new clsCST_IPI(mySessao) { ID = value };
            }
        }
        public string GridCol_CST_PIS
        {
            get
            {
                if (Nota_Fiscal_Item.CST_PIS != null)
                    return Nota_Fiscal_Item.CST_PIS.ID;
                else
                    return string.Empty;
            }
            set
            {
                Nota_Fiscal_Item.CST_PIS = new clsCST_PIS(mySessao) { ID = value };
            }
        }
        public string GridCol_CST_COFINS
        {
            get
            {
                if (Nota_Fiscal_Item.CST_COFINS != null)
                    return Nota_Fiscal_Item.CST_COFINS.ID;
                else
                    return string.Empty;
            }
            set
            {
                Nota_Fiscal_Item.CST_COFINS = new clsCST_COFINS(mySessao) { ID = value };
            }
        }
        public double GridCol_Total_Produto
        {
            get
            {
                return Nota_Fiscal_Item.Total_Produto;
            }
        }
        /// <summary>
        /// Sequencia is kept on this wrapper, not on the item record, so it survives Carregar but
        /// is not part of what the record loads.
        /// </summary>
        public int GridCol_Sequencia { get; set; } = 0;

        #endregion

        #region " Métodos construtores "

        /// <summary>
        /// The first two constructors give the item record the connection the base class set up,
        /// while the third passes the caller's connection straight through.
        /// </summary>
        public Nota_Fiscal_Terceiros_Item(clsSessao objSessao)
            : base(objSessao)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(objSessao, myConexao);
        }

        public Nota_Fiscal_Terceiros_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(objSessao, myConexao);
        }

        public Nota_Fiscal_Terceiros_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(objSessao, objConexao);
        }
        #endregion

        #region " Métodos de Consulta e Exclusão "

        /// <summary>
        /// Builds a new record with the global current session rather than the session given to the
        /// constructor. It sets the record's key to sID and loads it, so unsaved changes on the
        /// previous record are dropped.
        /// </summary>
        public void Carregar(string sID)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Nota_Fiscal_Item.Pkey = sID;
            Nota_Fiscal_Item.Carregar();
        }
        #endregion

        #region " Métodos auxiliares "

        /// <summary>
        /// Does nothing when no movement type is set. Otherwise each code comes from the movement
        /// type when it has one, else from the product. For example, a movement with CST_PIS but no
        /// CST_ICMS gives PIS from the movement and ICMS from the product. The fallback needs
        /// Produto to be set.
        /// </summary>
        public void Ajustar_CST()
        {
            if (Tipo_Movimento != null)
            {
                if (Tipo_Movimento.CST_PIS != null)
                    Nota_Fiscal_Item.CST_PIS = Tipo_Movimento.CST_PIS;
                else
                    Nota_Fiscal_Item.CST_PIS = Nota_Fiscal_Item.Produto.CST_PIS;

                if (Tipo_Movimento.CST_COFINS != null)
                    Nota_Fiscal_Item.CST_COFINS = Tipo_Movimento.CST_COFINS;
                else
                    Nota_Fiscal_Item.CST_COFINS = Nota_Fiscal_Item.Produto.CST_COFINS;

                if (Tipo_Movimento.CST_ICMS != null)
                    Nota_Fiscal_Item.CST_ICMS = Tipo_Movimento.CST_ICMS;
                else
                    Nota_Fiscal_Item.CST_ICMS = Nota_Fiscal_Item.Produto.CST_ICMS;

                if (Tipo_Movimento.CST_IPI != null)
                    Nota_Fiscal_Item.CST_IPI = Tipo_Movimento.CST_IPI;
                else
                    Nota_Fiscal_Item.CST_IPI = Nota_Fiscal_Item.Produto.CST_IPI;
            }
        }

        #endregion
    }
}
