/*
 * Keeps the installments of one purchase order as an editable list and writes the changes back in
 * a single transaction. Carregar fills the list from the database and resets the removed list.
 * Adicionar and Excluir edit it in memory, with Excluir moving rows into myItens_Excluidos. Salvar
 * then deletes the removed rows that were stored and inserts or updates the rows marked Inserido
 * or Alterado. Duplicar prepares every row to be inserted again for a copied order, and Carregar,
 * Excluir and Salvar report failure by returning the exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Objetos;
using BriveVan.Negocios;
using CALTARIX.Exceptions.Global;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Global;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Define a classe de negócios responsável por manipular as duplicatas de um pedido de compra no banco de dados.
    /// Responsabilidade:
    /// => Carregar as duplicatas de um pedido como uma collection.
    /// => Excluir duplicatas do pedido.
    /// => Salvar as mudanças feitas à collection carregada.   
    /// </summary>
    public class Pedido_Compra_Duplicatas : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region "Variáveis Locais"

        /// <summary>
        /// Rows taken out by Excluir, kept until Salvar deletes the stored ones and clears the
        /// list.
        /// </summary>
        private List<Pedido_Compra_Duplicata> myItens_Excluidos = new List<Pedido_Compra_Duplicata>();
        private List<Pedido_Compra_Duplicata> myItens = new List<Pedido_Compra_Duplicata>();
        #endregion

        #region "Eventos"

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region "Propriedades"

        /// <summary>
        /// Salvar links new installments to this order, so it must be the order being saved.
        /// </summary>
        public clsPedido_Compra Pedido_Compra { get; set; }
        public List<Pedido_Compra_Duplicata> Itens
        {
            get
            {
                return myItens;
            }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        #region "Construtores"

        public Pedido_Compra_Duplicatas(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Compra_Duplicatas(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Compra_Duplicatas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Both lists are replaced first, so pending removals from an earlier edit are discarded on
        /// reload.
        /// </summary>
        public Exception Carregar(clsPedido_Compra objPedido)
        {
            try
            {
                myItens = new List<Pedido_Compra_Duplicata>();
                myItens_Excluidos = new List<Pedido_Compra_Duplicata>();

                this.Pedido_Compra = objPedido;
                // When the order has no Pkey it is filled from the database, attaching myConexao
                // only for that call and detaching it again.
                if (this.Pedido_Compra.Pkey.IsNullOrWhiteSpace())
                {
                    Pedido_Compra.Conexao = myConexao;
                    this.Pedido_Compra.Carregar_Atributo(Pedido_Compra, "Pkey");
                    Pedido_Compra.Conexao = null;
                }

                Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Pedido_Compra_Duplicatas_Carregar");
                objProcedure.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, objPedido.ID, false);
                myConexao.Carregar_Stored_Procedure(objProcedure);
                foreach (System.Data.DataRow row in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Rows are built with the session-only constructor, and each one takes its
                    // values from the procedure result.
                    Pedido_Compra_Duplicata duplicata = new Pedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual);
                    duplicata.Carregar(row);
                    this.myItens.Add(duplicata);
                }
                NotifyPropertyChanged("Itens");
                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Carregar marks the wrapper Carregado, then crudSituacao is applied through the setter.
        /// Passing Inserido makes Salvar insert the row, while the default Carregado makes Salvar
        /// skip it.
        /// </summary>
        public void Adicionar(clsPedido_Compra_Duplicata objItem, Pedido_Compra_Duplicata.eCRUD_Situacao crudSituacao = Pedido_Compra_Duplicata.eCRUD_Situacao.Carregado)
        {
            Pedido_Compra_Duplicata Dupl = new Pedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Dupl.Carregar(objItem);
            Dupl.CRUD_Situacao = crudSituacao;
            if (this.myItens == null)
                this.myItens = new List<Pedido_Compra_Duplicata>();
            myItens.Add(Dupl);
        }

        /// <summary>
        /// Loads a saved installment first so a nonexistent ID fails before the row leaves the list;
        /// the database delete happens only in Salvar.
        /// </summary>
        public Exception Excluir(Pedido_Compra_Duplicata item)
        {
            ConexaoSqlClient conDefault = null;
            try
            {
                conDefault = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsPedido_Compra_Duplicata duplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, conDefault);
                duplicata.ID = item.GridCol_ID;
                // Rows with ID int.MinValue were never saved, so there is nothing to load.
                if (item.GridCol_ID != int.MinValue)
                    duplicata.Carregar();                
                // Unsaved rows are moved to the removed list too; Salvar skips them by their
                // int.MinValue ID.
                this.myItens.Remove(item);
                this.myItens_Excluidos.Add(item);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (conDefault != null && conDefault.Estado_Conexao == System.Data.ConnectionState.Open)
                    conDefault.Fechar();
            }
        }

        /// <summary>
        /// The removed list is emptied so that saving the copy does not delete installments of the
        /// order it came from. Every remaining row becomes Inserido with ID int.MinValue.
        /// </summary>
        public void Duplicar()
        {
            this.myItens_Excluidos = new List<Pedido_Compra_Duplicata>();
            foreach(Pedido_Compra_Duplicata item in myItens)
            {
                item.Duplicar();
            }
        }

        /// <summary>
        /// Deletes run before inserts and updates, all in one transaction on myConexao. Any
        /// exception rolls everything back and is returned.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();

                //Itens Excluídos:
                foreach (Pedido_Compra_Duplicata item in myItens_Excluidos)
                {
                    // Rows never stored carry int.MinValue and need no delete.
                    if (item.GridCol_ID != int.MinValue)
                    {
                        clsPedido_Compra_Duplicata Dupl = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        Dupl.ID = item.GridCol_ID;
                        Dupl.Excluir();                       
                    }
                }
               
                //Itens:
                if (myItens != null)
                {
                    foreach (Pedido_Compra_Duplicata d in myItens)
                    {
                        clsPedido_Compra_Duplicata Dupl = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        // Rows in Carregado state are skipped, so an edited row must have been
                        // marked Alterado to be written.
                        if (d.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Inserido || d.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Alterado)
                        {
                            if (d.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Inserido)
                            {
                                Dupl.Pedido_Compra = this.Pedido_Compra;
                            }
                            else if (d.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Alterado)
                            {
                                // An update loads the stored installment first, so fields not
                                // copied below keep their database values.
                                Dupl.ID = d.GridCol_ID;
                                Dupl.Carregar();
                            }
                            Dupl.Dias = d.GridCol_Dias;
                            Dupl.Percentual = d.GridCol_Percentual;
                            // A blank payment type key clears the payment type instead of keeping
                            // the stored one.
                            if (!d.GridCol_Acpa_Pkey.IsNullOrWhiteSpace())
                                Dupl.Tipo_Pagamento = new clsTipo_Pagamento(mySessao) { ID = d.GridCol_Acpa_Pkey };
                            else
                                Dupl.Tipo_Pagamento = null;
                            Dupl.Salvar();
                         }
                    }
                }

                // Cleared only after every write succeeded. On rollback the removed rows stay
                // listed, so a retry deletes them again.
                myItens_Excluidos.Clear();

                myConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                return ex;
            }
        }

        #endregion
    }
}
