/*
 * Manages a budget's installments. Loading calls a stored procedure and turns each result row into
 * one Orcamento_Duplicata. Saving deletes every stored installment of the budget and inserts the
 * current list again in list order. Both use the base-class connection and the clsOrcamento set by
 * Carregar, and both return the caught exception instead of throwing, with null meaning success.
 * Orcamento_Duplicata only copies one row's columns into grid properties.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Duplicatas : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Events
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Set by Carregar. Salvar uses its Pkey both to delete the old rows and as parent of the
        /// new ones, so it must be set before Salvar runs.
        /// </summary>
        public clsOrcamento Orcamento
        {
            get;
            set;
        }

        private List<Orcamento_Duplicata> myDuplicatas = new List<Orcamento_Duplicata>();
        public List<Orcamento_Duplicata> Duplicatas
        {
            get { return myDuplicatas; }
            private set 
            {
                myDuplicatas = value;
                NotifyPropertyChanged();
            }
        }

        public Orcamento_Duplicatas(clsSessao objSessao) : base(objSessao) { }

        public Orcamento_Duplicatas(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Orcamento_Duplicatas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// The list is replaced before anything else, so after a failed load it is empty or partly
        /// filled rather than holding the earlier installments.
        /// </summary>
        public Exception Carregar(clsOrcamento objOrcamento)
        {
            try
            {
                myDuplicatas = new List<Orcamento_Duplicata>();
                this.Orcamento = objOrcamento;
                // A blank Pkey is first fetched on this connection, because the procedure is keyed
                // by Pkey and not by ID. The object is the caller's, so the caller sees the
                // fetched Pkey too.
                if (this.Orcamento.Pkey.IsNullOrWhiteSpace())
                {
                    this.Orcamento.Conexao = this.myConexao;
                    this.Orcamento.Carregar_Atributo(this.Orcamento, "Pkey");
                    this.Orcamento.Conexao = null;
                }

                var sp = new Stored_Procedure("sp_Negocios_Orcamento_Duplicatas_Carregar");
                // Guid.Parse throws on a Pkey that is not a GUID, and the catch returns that
                // exception.
                sp.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrcamento.Pkey), false);
                myConexao.Carregar_Stored_Procedure(sp);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Orcamento_Duplicata duplicata = new Orcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual);
                    duplicata.Carregar(dr); 
                    myDuplicatas.Add(duplicata);
                }
                // Raised once after all rows are added, since the field was assigned directly.
                this.NotifyPropertyChanged("Duplicatas");
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

       
        /// <summary>
        /// Replaces the stored installments wholesale inside a transaction: first all rows whose
        /// foreign key is this budget's Pkey are deleted, then each current installment is
        /// inserted. On any failure it rolls back and returns the exception.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Sql("DELETE FROM Sell_Order_Budget_ToReceive WHERE setb_sebu_fkey = '" + this.Orcamento.Pkey?.Replace("'", "''") + "'");

                if (myDuplicatas != null)
                {
                    // Ordem starts at 1 and follows list position, so three installments are
                    // stored as 1, 2 and 3 whatever their GridCol_Sequencia holds.
                    Int32 ordem = 1;
                    foreach (Orcamento_Duplicata duplicata in myDuplicatas)
                    {
                        clsOrcamento_Duplicata setb = new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        setb.Orcamento = this.Orcamento;
                        setb.Data_Prevista = duplicata.GridCol_Data_Prevista;
                        // Only the payment type's ID is set, taken from the row's payment-type
                        // key.
                        setb.Tipo_Pagamento = new clsTipo_Pagamento(null) { ID = duplicata.GridCol_Acpa_Pkey };
                        setb.Valor_Previsto = duplicata.GridCol_Valor_Previsto;
                        setb.Percentual = duplicata.GridCol_Percentual;
                        setb.Dias = duplicata.GridCol_Dias;
                        setb.Ordem = ordem;
                        setb.Inserir();

                        ordem++;
                    }
                }
                myConexao.Transacao_Commit(false);
                return null;

            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                return ex;
            }
        }
    }

    /// <summary>
    /// One installment as shown in a grid. Its values come only from Carregar(DataRow);
    /// GridCol_Sequencia is the only property with a public setter.
    /// </summary>
    public class Orcamento_Duplicata : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private clsOrcamento_Duplicata myDuplicata;
        public clsOrcamento_Duplicata Item
        {
            get { return myDuplicata; }
            private set
            {
                myDuplicata = value;
                NotifyPropertyChanged();
            }
        }

        public String GridCol_Pkey { get; private set; }
        public Int32 GridCol_Sequencia { get; set; }
        public Int32 GridCol_Dias { get; private set; }
        public DateTime GridCol_Data_Prevista { get; private set; }
        public Double GridCol_Valor_Previsto { get; private set; }
        public Double GridCol_Percentual { get; private set; }
        public String GridCol_Acpa_Pkey { get; private set; }
        public String GridCol_Acpa_Nome { get; private set; }
        public String GridCol_Acpa_Tipo_Uso { get; private set; }

        private Boolean myCarregando = false;

        public Orcamento_Duplicata(clsSessao objSessao) : base(objSessao) { }

        public Orcamento_Duplicata(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Orcamento_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Expects the columns named below in the row. Convert throws on DBNull in the numeric and
        /// date columns, while ToString turns DBNull into an empty string. The Item object is
        /// created fresh here but is not filled from the row.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            myCarregando = true;
            myDuplicata = new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);

            this.GridCol_Pkey = dr["setb_pkey"].ToString();
            this.GridCol_Sequencia = Convert.ToInt32(dr["setb_sequ"]);
            this.GridCol_Dias = Convert.ToInt32(dr["setb_days"]);
            this.GridCol_Percentual = Convert.ToDouble(dr["setb_perc"]);
            this.GridCol_Valor_Previsto = Convert.ToDouble(dr["setb_valu"]);
            this.GridCol_Data_Prevista = Convert.ToDateTime(dr["setb_date"]);
            this.GridCol_Acpa_Pkey = dr["setb_acpa_fkey"].ToString();
            this.GridCol_Acpa_Nome = dr["acpa_nome"].ToString();
            this.GridCol_Acpa_Tipo_Uso = dr["acpa_tipo_uso"].ToString();

            myCarregando = false;
        }
    }
}
