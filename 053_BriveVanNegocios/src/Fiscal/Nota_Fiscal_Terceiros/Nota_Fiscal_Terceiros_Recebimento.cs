/*
 * Posts a third-party invoice's items into stock. It reloads the invoice by ID on the caller's
 * connection and picks the target warehouse, which is its quarantine warehouse when required.
 * Within one transaction it moves stock for each eligible item, links the resulting kardex entry
 * to the item and attaches that item's lots. After the commit, one customization ID creates new
 * numbered lots for quantities still without a lot, and another passes the invoice ID to a
 * separate routine.
 */
#region Diretivas
using System;

using System.Data;
using System.Windows.Forms;

using CALTARIX;
using EVRANO;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX.FCI;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos.Complexos;

using CALTARIXLib.Std;
#endregion

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Fiscal_Terceiros_Recebimento : ClasseBaseConexao
    {

        #region Propriedades

        clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;

        #endregion


        #region Construtor
        /// <summary>
        /// These leave myNota_Fiscal_Terceiros null; only the public constructor below sets it.
        /// </summary>
        private Nota_Fiscal_Terceiros_Recebimento(clsSessao objSessao, clsNota_Fiscal_Terceiros objNota) : base(objSessao) { }
        private Nota_Fiscal_Terceiros_Recebimento(clsSessao objSessao, string sString_Conexao, clsNota_Fiscal_Terceiros objNota) : base(objSessao, sString_Conexao) { }
        public Nota_Fiscal_Terceiros_Recebimento(clsSessao objSessao, ConexaoSqlClient objConexao, clsNota_Fiscal_Terceiros objNota) : base(objSessao, objConexao)
        {
            // Only the ID is copied from objNota, so Receber works from what Carregar reads on
            // this connection, not from objNota's in-memory values.
            myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(this.mySessao, objConexao);
            myNota_Fiscal_Terceiros.ID = objNota.ID;
        }

        #endregion
        #region Métodos

        /// <summary>
        /// Returns null on success or the caught exception, rolling back first if a transaction is
        /// still open.
        /// </summary>
        public Exception Receber()
        {
            try
            {
                if (!myNota_Fiscal_Terceiros.Carregado) myNota_Fiscal_Terceiros.Carregar();

                clsAlmoxarifado Almo;

                #region Pega Quarentena

                if (myNota_Fiscal_Terceiros.Almoxarifado.Exige_Passagem_Quarentena)
                {
                    Almo = myNota_Fiscal_Terceiros.Almoxarifado.Pegar_Almoxarifado_Quarentena();
                }
                else
                {
                    Almo = myNota_Fiscal_Terceiros.Almoxarifado;
                }
                
                Almo.Conexao = myConexao;
                Almo.Carregar();

                #endregion

                // A parameter value of "1" makes each movement use the database server's date; any
                // other value uses the invoice's Data_Entrada.
                bool bStock_Lock_Retr = (clsParametro.Pegar(myConexao, "STOCK_LOCK_RETR").Valor == "1");

                // The warehouse load and parameter read above happen before the transaction
                // starts.
                myConexao.Transacao_Begin();

                clsKardex_Origem objOrigem = default(clsKardex_Origem);
                clsKardex objKardex = default(clsKardex);

                foreach (clsNota_Fiscal_Terceiros_Item Item in myNota_Fiscal_Terceiros.Itens_Nota)
                {
                    bool bBaixarEstoque = true;

                    #region Verificar se é necessário movimentar Estoque

                    // The first matching condition wins: already moved, service, disposable
                    // product, movement type that does not move stock, or quantity of zero or
                    // less.
                    if(Item.Movimentou_Estoque)
                    {
                        bBaixarEstoque = false;
                    }
                    else if (Item.Produto.Eh_Servico) 
                    {
                        bBaixarEstoque = false;
                    }
                    else if (Item.Produto.Eh_Produto_Descartavel)
                    {
                        bBaixarEstoque = false;
                    }
                    else if(!Item.TipoMovimento.Movimenta_Estoque)
                    {
                        bBaixarEstoque = false;
                    }
                    else if (Item.Quantidade <= 0)
                    {
                        bBaixarEstoque = false;
                    }

                    #endregion

                    #region Movimenta o Estoque
                    if (bBaixarEstoque)
                    {
                        DateTime Dt_Entrada;

                        if (bStock_Lock_Retr)
                            Dt_Entrada = myConexao.Pegar_Data_Servidor();
                        else
                            Dt_Entrada = myNota_Fiscal_Terceiros.Data_Entrada;

                        double dCusto_Unitario = 0;

                        // Zero cost takes precedence over average cost, and average cost over the
                        // item's own Custo_Unitario.
                        if(Item.TipoMovimento.Forcar_Custo_Zerado)
                        {
                            dCusto_Unitario = 0;
                        }
                        else if(Item.TipoMovimento.Forcar_Custo_Medio)
                        {
                            dCusto_Unitario = Almo.Pegar_Custo_Medio(Dt_Entrada, Item.Produto);
                        }
                        else
                        {
                            dCusto_Unitario = Item.Custo_Unitario;
                        }

                        objOrigem = new clsKardex_Origem(mySessao, myConexao);
                        objOrigem.Nota_Fiscal_Terceiros = myNota_Fiscal_Terceiros;
                        objOrigem.Nota_Fiscal_Terceiros_Item = Item;

                        clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
                        // objKardex is passed by ref and receives the created entry, which the
                        // following steps link to the item and to lots.
                        objEstoque.Movimentar(Dt_Entrada, Item.TipoMovimento, Almo, Item.Produto, null, objOrigem, string.Empty, Item.Quantidade, dCusto_Unitario, string.Empty, null, null, ref objKardex);

                        //Anexa Kardex ao Item
                        Stored_Procedure stpRec_Item = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Item");

                        stpRec_Item.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, Item.Pkey, false);
                        stpRec_Item.Adicionar_Parametro("@fiit_kard_fkey", SqlDbType.Int, objKardex.ID, false);

                        myConexao.Executar_Stored_Procedure(stpRec_Item);

                        //Lote
                        stpRec_Item = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes");
                        // Lots come from the pre-document detail linked to the item. Each lot is
                        // loaded by number and product, saved, and then associated with the kardex
                        // for the row's quantity.
                        stpRec_Item.Adicionar_Parametro("@pdnfe_lote_det_prod_pdnfe_det_id", SqlDbType.Int, Item.Pre_DFe_NFe_Det_ID, false);

                        myConexao.Carregar_Stored_Procedure(stpRec_Item);

                        foreach (DataRow dr in stpRec_Item.Retorno_DataSet.Tables[0].Rows)
                        {
                            clsLote Lote = new clsLote(mySessao, myConexao);

                            Lote.Numero = dr["pdnfe_lote_numero"].ToString().Trim();

                            Lote.Produto = Item.Produto;

                            Lote.Carregar();
                            
                            Lote.Salvar();

                            objKardex.Associar_Lote(Dt_Entrada, Lote, Convert.ToDouble(dr["pdnfe_lote_qtde"]), false);
                        }

                    }

                    #endregion
                } //fim for each

                // Committed before the customization steps below, so a failure there does not undo
                // stock movements already committed.
                myConexao.Transacao_Commit(false);

                #region Tratar NFST AZ recebidas sem lotes
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
                {
                    // Pegar os itens sem lote
                    Stored_Procedure stpItensSemLote = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes_Pendentes");
                    stpItensSemLote.Adicionar_Parametro("@fiit_fiin_fkey", SqlDbType.Char, myNota_Fiscal_Terceiros.Pkey, false);
                    myConexao.Carregar_Stored_Procedure(stpItensSemLote);

                    foreach (DataRow dr in stpItensSemLote.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Pendente is the quantity of an item still without a lot; rows with
                        // nothing pending are skipped.
                        if (Convert.ToDouble(dr["Pendente"]) > 0) // Verifica se a quantidade não tem lote
                        {
                            // Pegar o número do próximo o lote
                            Stored_Procedure stpPegarUltimoNumLote = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes_Numero");
                            myConexao.Carregar_Stored_Procedure(stpPegarUltimoNumLote);


                            if (stpPegarUltimoNumLote.Retorno_DataSet.Tables[0].Rows.Count>0)
                            {
                                // The new number is Ultimo + 1 prefixed with the customization ID;
                                // for example, an Ultimo of 41 gives the prefix followed by 42.
                                string numLote = string.Format("AZ{0}", Convert.ToInt32(stpPegarUltimoNumLote.Retorno_DataSet.Tables[0].Rows[0]["Ultimo"]) + 1);

                                // Criar o novo lote 
                                clsLote newLote = new clsLote(mySessao, myConexao);

                                newLote.Numero = numLote;
                                // The product is built from its ID in the row only.
                                newLote.Produto = new clsProduto(null) { ID = dr["fiit_prod_fkey"].ToString() };

                                newLote.Carregar();

                                newLote.Salvar();

                                //Associar ao kardex

                                clsKardex newKardex = new Objetos.Complexos.clsKardex(mySessao, myConexao);

                                newKardex.ID = dr["fiit_kard_fkey"].ToString();

                                // Uses the invoice entry date from the row and passes true as the
                                // last argument, where the main loop passes false.
                                newKardex.Associar_Lote(Convert.ToDateTime(dr["fiin_in___date"]), newLote, Convert.ToDouble(dr["Pendente"]), true);

                            }
                        }
                    }
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    BriveVan.Negocios._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_PC_Previstos(myNota_Fiscal_Terceiros.ID);
                }

                #endregion

                return null;
            }
            catch (Exception ex)
            {
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return ex;
            }

        } //Receber

        #endregion
    }

}
