/*
 * Loads, edits and saves the whole installment schedule of one budget as a list of
 * Orcamento_Duplicata rows. Carregar must run first, because it sets Orcamento and makes sure the
 * budget's key is known. Salvar then replaces every stored installment of that budget with the
 * current list inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;


namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Duplicatas : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Atributos (Public)
        private List<Orcamento_Duplicata> myDuplicatas = new List<Orcamento_Duplicata>();
        public List<Orcamento_Duplicata> Duplicatas
        {
            get { return myDuplicatas; }
            private set { myDuplicatas = value; this.NotifyPropertyChanged(); }
        }

        public BriveVan.Objetos.clsOrcamento Orcamento { get; set; }
        #endregion

        #region ClsBaseConexao

        public Orcamento_Duplicatas(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Duplicatas(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Duplicatas(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Funções 

        /// <summary>
        /// Returns errors instead of throwing; the list is replaced with a new one before anything
        /// else, so a failed load leaves it empty or only partly filled.
        /// </summary>
        public Exception Carregar(BriveVan.Objetos.clsOrcamento objOrcamento)
        {
            try
            {
                myDuplicatas = new List<Orcamento_Duplicata>();
                this.Orcamento = objOrcamento;

                // When the key is missing, it is loaded through this instance's connection, which
                // is then detached from the budget again.
                if (Orcamento.Pkey.IsNullOrWhiteSpace())
                {
                    this.Orcamento.Conexao = this.myConexao;
                    this.Orcamento.Carregar_Atributo(this.Orcamento, "Pkey");
                    this.Orcamento.Conexao = null;
                }


                Stored_Procedure _spCarregar = new Stored_Procedure("sp_Negocios_Orcamento_Duplicatas_Carregar");
                // The key must parse as a GUID; otherwise Guid.Parse throws, and the resulting
                // FormatException is returned.
                _spCarregar.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrcamento.Pkey), false);
                myConexao.Carregar_Stored_Procedure(_spCarregar);

                foreach (DataRow dr in _spCarregar.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each item is built with the session only and filled from its row.
                    Orcamento_Duplicata item = new Orcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual);
                    item.Carregar(dr);
                    myDuplicatas.Add(item);
                }

                // Raised with the Duplicatas property name.
                this.NotifyPropertyChanged(nameof(Duplicatas));
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Deletes all stored installments of the budget and inserts the list again inside one
        /// transaction; any failure rolls back both steps and is returned.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                this.myConexao.Transacao_Begin();
                // Runs even for an empty list, which leaves the budget with no installments.
                this.myConexao.Executar_Sql("DELETE FROM Sell_Order_Budget_ToReceive WHERE setb_sebu_fkey = '" + this.Orcamento.Pkey + "'");

                if (myDuplicatas != null)
                {
                    // Ordem follows list position, not GridCol_Sequencia: three items save as 1, 2
                    // and 3 whatever their loaded sequence.
                    int ordem = 1;
                    foreach (Orcamento_Duplicata dp in myDuplicatas)
                    {                        
                        var _setb = new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        _setb.Orcamento = this.Orcamento;
                        _setb.Data_Prevista = dp.GridCol_Data_Prevista;
                        // Only the key from the grid is set on the payment type.
                        _setb.Tipo_Pagamento = new clsTipo_Pagamento() { ID = dp.GridCol_Acpa_Pkey };
                        _setb.Valor_Previsto = dp.GridCol_Valor_Previsto;
                        _setb.Percentual = dp.GridCol_Percentual;
                        _setb.Dias = dp.GridCol_Dias;
                        _setb.Ordem = ordem;
                        _setb.Inserir();
                        ordem += 1;
                    }
                }
                this.myConexao.Transacao_Commit();
                return null;
            }
            catch (Exception e)
            {
                this.myConexao.Transacao_Rollback();
                return e;
            }
        }

        #endregion

    }
}
