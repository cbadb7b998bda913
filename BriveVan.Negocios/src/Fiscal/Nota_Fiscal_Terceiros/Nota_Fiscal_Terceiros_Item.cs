/*
 * Wraps a third-party invoice item for grid display and editing. The wrapped
 * clsNota_Fiscal_Terceiros_Item is created by every constructor on this object's connection.
 * Carregar replaces it with a freshly loaded one. The GridCol properties read from it or write to
 * it. Ajustar_CST fills the item's four CSTs from the movement type, falling back to the product's
 * values.
 */
using System;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Fiscal_Terceiros_Item : ClasseBaseConexao
    {
        /// <summary>
        /// Public and replaced by Carregar, so anyone holding the old reference no longer sees this
        /// wrapper's item.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Item;
        #region Propriedades

        /// <summary>
        /// Both properties pass straight through to the wrapped item; setting them changes that
        /// item.
        /// </summary>
        public clsProduto Produto
        {
            get { return Nota_Fiscal_Item.Produto; }
            set { Nota_Fiscal_Item.Produto = value; }
        }

        public clsTipo_Movimento Tipo_Movimento
        {
            get { return Nota_Fiscal_Item.TipoMovimento; }
            set { Nota_Fiscal_Item.TipoMovimento = value; }
        }

        /// <summary>
        /// The only grid column kept on the wrapper itself rather than read from the item.
        /// </summary>
        public Int32 GridCol_Sequencia { get; set; } //Preciso controlar o valor desta variável, pois consigo setar pelo objeto, fica encapsulado

        public string GridCol_Codigo
        {
            // Reads from Produto, so a product must be assigned before the grid asks for this
            // value.
            get { return Produto.Codigo; }
        }

        public string GridCol_Descricao
        {
            get { return Produto.Descricao; }
        }

        /// <summary>
        /// The getter returns an empty string when no CST is set; the setter replaces the CST with
        /// a new object built in this session that carries only the given ID.
        /// </summary>
        public string GridCol_CST_ICMS
        {
            get
            {

                if (Nota_Fiscal_Item.CST_ICMS != null)
                {
                    return Nota_Fiscal_Item.CST_ICMS.ID;
                }

                return (string.Empty);
            }
            set { Nota_Fiscal_Item.CST_ICMS = new clsCST_ICMS(mySessao) { ID = value }; }
        }

        /// <summary>
        /// Same pattern as the ICMS column, for IPI.
        /// </summary>
        public string GridCol_CST_IPI
        {
            get
            {

                if (Nota_Fiscal_Item.CST_IPI != null)
                {
                    return Nota_Fiscal_Item.CST_IPI.ID;
                }

                return (string.Empty);
            }
            set { Nota_Fiscal_Item.CST_IPI = new clsCST_IPI(mySessao) { ID = value }; }
        }

        /// <summary>
        /// Same pattern, for PIS.
        /// </summary>
        public string GridCol_CST_PIS
        {
            get
            {

                if (Nota_Fiscal_Item.CST_PIS != null)
                {
                    return Nota_Fiscal_Item.CST_PIS.ID;
                }

                return (string.Empty);
            }
            set { Nota_Fiscal_Item.CST_PIS = new clsCST_PIS(mySessao) { ID = value }; }
        }

        /// <summary>
        /// Same pattern, for COFINS.
        /// </summary>
        public string GridCol_CST_COFINS
        {
            get
            {

                if (Nota_Fiscal_Item.CST_COFINS != null)
                {
                    return Nota_Fiscal_Item.CST_COFINS.ID;
                }

                return (string.Empty);
            }
            set { Nota_Fiscal_Item.CST_COFINS = new clsCST_COFINS(mySessao) { ID = value }; }
        }

        public decimal GridCol_Total_Produto
        {
            get { return Nota_Fiscal_Item.Total_Produto; }
        }


        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Builds the wrapped item on the connection the base class just set up, so wrapper and
        /// item share it.
        /// </summary>
        public Nota_Fiscal_Terceiros_Item(clsSessao objSessao)
            : base(objSessao)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(objSessao,
                this.myConexao);
        }

        public Nota_Fiscal_Terceiros_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(objSessao,
                this.myConexao);
        }

        /// <summary>
        /// Here the given connection is passed directly to the wrapped item.
        /// </summary>
        public Nota_Fiscal_Terceiros_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(objSessao,
                objConexao);
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Discards the current item and loads a new one by key, using the global current session
        /// and this object's connection; earlier unsaved changes to the old item are lost.
        /// </summary>
        public void Carregar(string sID)
        {
            Nota_Fiscal_Item = new clsNota_Fiscal_Terceiros_Item(
                GlobalUtil.Sessao.Sessao_Atual,
                this.myConexao);

            Nota_Fiscal_Item.Pkey = sID;

            Nota_Fiscal_Item.Carregar();

        }

        /// <summary>
        /// Ajustar os csts do produto baseado nas informações da natureza da operação, caso haja informação na natureza ajusta, caso nao
        /// mantém o que está cadastrado no produto;
        /// </summary>
        public void Ajustar_CST()
        {
            // With no movement type nothing changes. Otherwise each of the four CSTs takes the
            // movement type's value when it has one and the product's value when it does not, e.g.
            // a type with only CST_ICMS set gives ICMS from the type and PIS, COFINS and IPI from
            // the product.
            if (this.Tipo_Movimento != null)
            {
                if (this.Tipo_Movimento.CST_PIS != null)
                {
                    Nota_Fiscal_Item.CST_PIS = this.Tipo_Movimento.CST_PIS;
                }
                else
                {
                    Nota_Fiscal_Item.CST_PIS = this.Nota_Fiscal_Item.Produto.CST_PIS;
                }

                if (this.Tipo_Movimento.CST_COFINS != null)
                {
                    Nota_Fiscal_Item.CST_COFINS = this.Tipo_Movimento.CST_COFINS;
                }
                else
                {
                    Nota_Fiscal_Item.CST_COFINS = this.Nota_Fiscal_Item.Produto.CST_COFINS;
                }

                if (this.Tipo_Movimento.CST_ICMS != null)
                {
                    Nota_Fiscal_Item.CST_ICMS = this.Tipo_Movimento.CST_ICMS;
                }
                else
                {
                    Nota_Fiscal_Item.CST_ICMS = this.Nota_Fiscal_Item.Produto.CST_ICMS;
                }
                if (this.Tipo_Movimento.CST_IPI != null)
                {
                    Nota_Fiscal_Item.CST_IPI = this.Tipo_Movimento.CST_IPI;
                }
                else
                {
                    Nota_Fiscal_Item.CST_IPI = this.Nota_Fiscal_Item.Produto.CST_IPI;
                }
            }
        }
        #endregion Métodos
    }
}
