/*
 * Wraps budget business objects for data binding. Orcamento_Cabecalho holds the budget header and
 * can create a new one, load one by ID or by key, or prepare the loaded one as a copy or as a
 * revision. Orcamento_Duplicata wraps one installment and exposes it as grid columns, filled
 * either from a result row with joined payment-type columns or from an existing object. Both raise
 * PropertyChanged only from their property setters, and both get their connection and session from
 * ClasseBaseConexao.
 */
namespace BriveVan.Negocios.Vendas.Orcamento
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using CALTARIX;
    using CALTARIX.Exceptions;
    using static CALTARIX.Extensions.Extensoes;
    using BriveVan.Global;
    using BriveVan.Objetos;

    public class Orcamento_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        private clsOrcamento myOrcamento;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name; only the Orcamento setter raises
        /// the event, so Novo and Carregar, which assign the field, raise none.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Propriedades
        public clsOrcamento Orcamento
        {
            get { return myOrcamento; }
            set
            {
                myOrcamento = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        #region Construtores
        public Orcamento_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }

        public Orcamento_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Orcamento_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        public void Novo()
        {
            // This replaces the current header with an empty one on this object's connection.
            myOrcamento = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        /// <summary>Prepara o orçamento carregado para virar um novo.</summary>
        /// <param name="objConexao">usada para pegar a data do servidor.</param>
        internal void Duplicar(ConexaoSqlClient objConexao)
        {
            // This needs a loaded header. The emission date is set after Preparar_Copia, so the
            // server date is the one that stays.
            myOrcamento.Preparar_Copia();
            myOrcamento.Data_Emissao = objConexao.Pegar_Data_Servidor();
        }

        /// <summary>Prepara o orçamento para virar uma revisão com o novo número.</summary>
        /// <param name="sNumero">novo número com revisão.</param>
        /// <param name="objConexao">usada para pegar a data do servidor.</param>
        internal void Preparar_Revisao(String sNumero, ConexaoSqlClient objConexao)
        {
            // The new number goes to Preparar_Revisao, and the emission date then comes from the
            // server, as in Duplicar.
            myOrcamento.Preparar_Revisao(sNumero);
            myOrcamento.Data_Emissao = objConexao.Pegar_Data_Servidor();
        }

        public void Carregar(clsOrcamento objOrcamento)
        {
            // Loading always starts from a fresh object, so nothing from an earlier budget
            // survives; the incoming objOrcamento only supplies the ID or the key.
            myOrcamento = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao);

            // The key is used only when no ID is given: it must be a Guid and must match a row, or
            // an informative exception is thrown.
            if (objOrcamento.ID == int.MinValue && !objOrcamento.Pkey.IsNullOrWhiteSpace())
            {
                if (!System.Guid.TryParse(objOrcamento.Pkey.Trim(), out System.Guid pkey))
                {
                    throw new MensagemInformativa_Exception($"A chave {objOrcamento.Pkey.Trim()} não é de um orçamento.");
                }

                object oID = myConexao.Pegar_Campo($"SELECT sebu_id FROM Sell_Order_Budget WHERE sebu_pkey = '{pkey}'");
                if (oID == null || oID is DBNull || oID.ToString().Trim() == String.Empty)
                {
                    throw new MensagemInformativa_Exception("O orçamento não foi encontrado. Ele pode ter sido excluído.");
                }

                // The found ID is written back into the caller's object, so after this the
                // caller's object also carries the ID.
                objOrcamento.ID = Convert.ToInt32(oID);
            }

            // With neither an ID nor a key, the fresh empty header stays in place.
            if (objOrcamento.ID != int.MinValue)
            {
                myOrcamento.ID = objOrcamento.ID;
                // A false result means no row exists for the ID.
                if (!myOrcamento.Carregar())
                {
                    throw new MensagemInformativa_Exception($"O orçamento de ID {objOrcamento.ID} não foi encontrado.");
                }

                // Each getter is read and its value discarded, so whatever work those getters do
                // happens now, during loading, rather than on first use.
                _ = myOrcamento.Cliente;
                _ = myOrcamento.Vendedor_1;
                _ = myOrcamento.Vendedor_2;
                _ = myOrcamento.Vendedor_3;
                _ = myOrcamento.Vendedor_4;
                _ = myOrcamento.Condicao_Pagamento;
            }
        }
        #endregion
    }

    /// <summary>
    /// This wraps one budget installment for a grid; every GridCol_ property except the two name
    /// columns reads the wrapped object, so a Carregar overload must run first.
    /// </summary>
    public class Orcamento_Duplicata : ClasseBaseConexao, INotifyPropertyChanged
    {
        private clsOrcamento_Duplicata myDuplicata;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Propriedades
        /// <summary>
        /// The setter is private and the Carregar overloads assign the field directly, so they
        /// raise no change event.
        /// </summary>
        public clsOrcamento_Duplicata Item
        {
            get { return myDuplicata; }
            private set
            {
                myDuplicata = value;
                NotifyPropertyChanged();
            }
        }

        public String GridCol_Pkey
        {
            get
            {
                return myDuplicata.ID;
            }
        }

        public int GridCol_Sequencia
        {
            get
            {
                return myDuplicata.Ordem;
            }

            // This is the only writable column; it changes the installment's Ordem directly.
            set
            {
                myDuplicata.Ordem = value;
            }
        }

        public int GridCol_Dias
        {
            get
            {
                return myDuplicata.Dias;
            }
        }

        public DateTime GridCol_Data_Prevista
        {
            get
            {
                return myDuplicata.Data_Prevista;
            }
        }

        public decimal GridCol_Valor_Previsto
        {
            get
            {
                return myDuplicata.Valor_Previsto;
            }
        }

        public decimal GridCol_Percentual
        {
            get
            {
                return myDuplicata.Percentual;
            }
        }

        public decimal GridCol_Acrescimo_Percentual
        {
            get
            {
                return myDuplicata.Acrescimo_Percentual;
            }
        }

        public String GridCol_Acpa_Pkey
        {
            get
            {
                return myDuplicata.Tipo_Pagamento_ID;
            }
        }

        /// <summary>
        /// Name and usage type come only from the joined columns in the DataRow overload; the other
        /// overload and Limpar_Nome_Tipo_Pagamento reset them to empty.
        /// </summary>
        public String GridCol_Acpa_Nome { get; private set; } = String.Empty;

        public String GridCol_Acpa_Tipo_Uso { get; private set; } = String.Empty;

        public String GridCol_Cliente_Devedor_ID
        {
            get
            {
                return myDuplicata.Cliente_Devedor_ID;
            }
        }
        #endregion

        #region Construtor
        public Orcamento_Duplicata(clsSessao objSessao) : base(objSessao)
        {
        }

        public Orcamento_Duplicata(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Orcamento_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        public void Carregar(DataRow dr)
        {
            // This builds a new installment from a result row; columns other than the two with
            // defaults below are converted without a null check.
            myDuplicata = new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual);

            myDuplicata.ID = dr["setb_pkey"].ToString();

            myDuplicata.Ordem = Convert.ToInt32(dr["setb_sequ"]);

            myDuplicata.Dias = Convert.ToInt32(dr["setb_days"]);

            myDuplicata.Percentual = Convert.ToDecimal(dr["setb_perc"]);

            myDuplicata.Valor_Previsto = Convert.ToDecimal(dr["setb_valu"]);

            myDuplicata.Data_Prevista = Convert.ToDateTime(dr["setb_date"]);

            // A null increase becomes 0.00 and a null day type becomes 1.
            myDuplicata.Acrescimo_Percentual = !dr["setb_perc_acresc"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["setb_perc_acresc"]) : 0.00M;

            myDuplicata.Tipo_Dias = !dr["setb_type_days"].Equals(DBNull.Value) ? Convert.ToInt32(dr["setb_type_days"]) : 1;

            var sTipoPagamentoID = dr["setb_acpa_fkey"].ToString().Trim();
            // The payment type and the debtor customer are objects with only the trimmed id set
            // and no session; a blank id leaves each one null.
            myDuplicata.Tipo_Pagamento = !sTipoPagamentoID.IsNullOrWhiteSpace() ? new clsTipo_Pagamento((clsSessao)null) { ID = sTipoPagamentoID } : null;

            var sClienteDevedorID = dr["setb_cust_fkey"].ToString().Trim();
            myDuplicata.Cliente_Devedor = !sClienteDevedorID.IsNullOrWhiteSpace() ? new clsCliente((clsSessao)null) { ID = sClienteDevedorID } : null;

            this.GridCol_Acpa_Nome = dr["acpa_nome"].ToString();
            this.GridCol_Acpa_Tipo_Uso = dr["acpa_tipo_uso"].ToString();
        }

        public void Carregar(clsOrcamento_Duplicata objDuplicata)
        {
            // The given object is wrapped as it is, so changes through GridCol_Sequencia reach the
            // caller's instance.
            this.myDuplicata = objDuplicata;

            this.GridCol_Acpa_Nome = String.Empty;
            this.GridCol_Acpa_Tipo_Uso = String.Empty;
        }

        public void Limpar_Nome_Tipo_Pagamento()
        {
            // This clears only the two display columns and leaves the wrapped installment
            // untouched.
            this.GridCol_Acpa_Nome = String.Empty;
            this.GridCol_Acpa_Tipo_Uso = String.Empty;
        }
        #endregion
    }
}
