/*
 * Maps one bank account record to and from stored procedures. Salvar inserts or updates the record
 * depending on whether ID is negative. Carregar and two alternative lookups fill the fields from
 * the first returned row through _Carregar_Campos. The bank, customer and supplier are held as
 * string keys and loaded on first read. Balance queries, balance recalculation and transfers all
 * key on Pkey, so Pkey must be filled, normally by a load, before those calls. A transfer writes a
 * negative movement here and a positive one on the destination, and recalculates both balances
 * inside one transaction on this account's connection.
 */
using EVRANO.Extensions;
using EVRANO.GnRecebiveis;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Inherits the session, the connection and the loaded flag from ClasseBase. myConexao,
    /// mySessao and myCarregado are used here but defined there.
    /// </summary>
    public class clsConta_Bancaria : ClasseBase
    {
        /// <summary>
        /// Salvar stores this choice as the text "240" or "400", or as null for Nenhum.
        /// _Carregar_Campos maps those two texts back and turns anything else into Nenhum.
        /// </summary>
        public enum eTipo_CNAB_Receber
        {
            Nenhum = 0,
            CNAB_240 = 1,
            CNAB_400 = 2
        }

        #region "Propriedades"

        /// <summary>
        /// ID da Conta.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// String key of the account. It is separate from the numeric ID. The balance, transfer and
        /// CNAB parameter methods send Pkey, not ID, to their procedures. Salvar never assigns it,
        /// so a freshly inserted account has an ID but keeps whatever Pkey it had.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Número da Conta no Banco.
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Número da Agencia do Banco para Essa Conta.
        /// </summary>
        public string Agencia { get; set; } = string.Empty;

        /// <summary>
        /// Foreign key of the bank as read from or written to the database. Banco is only a lazily
        /// loaded view of this key, and Salvar reads the key directly.
        /// </summary>
        private string myBacc_bank_fkey = string.Empty;
        private clsBanco myBanco = null;
        /// <summary>
        /// Banco que pertence essa Conta.
        /// </summary>
        public clsBanco Banco
        {
            // Loads the bank only once, and only when there is a key and nothing is cached yet.
            // With an open shared connection the bank is created on it and the connection stays
            // open. Otherwise a bank object gets its own connection from the connection string,
            // which is closed right after Carregar. Either way the loaded object is cached until a
            // new load or a set replaces it.
            get
            {
                if (myBanco == null && !string.IsNullOrEmpty(myBacc_bank_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco = new clsBanco(mySessao, myConexao);
                        myBanco.ID = myBacc_bank_fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco.ID = myBacc_bank_fkey;
                        myBanco.Carregar();
                        myBanco.Conexao.Fechar();
                    }
                }
                return myBanco;
            }
            set
            {
                myBanco = value;
                // Assigning null leaves the key null rather than empty. The getter's IsNullOrEmpty
                // check treats both the same way, so nothing is loaded afterwards.
                myBacc_bank_fkey = myBanco?.ID;
            }
        }

        #region " Configuração de Envio do CNAB "

        /// <summary>
        /// Caminho da pasta onde ficam os arquivos CNAB dessa Conta.
        /// </summary>
        public string Caminho_CNAB { get; set; } = string.Empty;

        /// <summary>
        /// Número da Remessa identificada no banco.
        /// </summary>
        public string Prefixo_CNAB { get; set; } = string.Empty;

        /// <summary>
        /// Tipo do arquivo CNAB a ser gerado.
        /// </summary>
        public eTipo_CNAB_Receber Tipo_CNAB_Receber { get; set; } = eTipo_CNAB_Receber.Nenhum;

        #endregion

        /// <summary>
        /// Nome do Titular da Conta.
        /// </summary>
        public string Titular { get; set; } = string.Empty;

        /// <summary>
        /// Nome do Banco na Agencia que a Conta pertence.
        /// </summary>
        public string Nome_Agencia { get; set; } = string.Empty;

        /// <summary>
        /// Limite da Conta.
        /// </summary>
        public double Limite { get; set; } = 0d;

        /// <summary>
        /// Data de Abertura.
        /// </summary>
        public DateTime Data_Abertura { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data de Encerramento.
        /// </summary>
        public DateTime Data_Encerramento { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Observações diversas.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Nome do Gerente da conta.
        /// </summary>
        public string Gerente_Nome { get; set; } = string.Empty;

        /// <summary>
        /// Telefone do Gerente da conta.
        /// </summary>
        public string Gerente_Fone { get; set; } = string.Empty;

        /// <summary>
        /// Email do Gerente da conta.
        /// </summary>
        public string Gerente_Email { get; set; } = string.Empty;

        /// <summary>
        /// Customer key. On insert it takes priority over the supplier key when both are filled.
        /// </summary>
        private string myBacc_cust_fkey = string.Empty;

        /// <summary>
        /// Cache for the Cliente property. _Carregar_Campos resets it to null whenever the key is
        /// reloaded.
        /// </summary>
        private clsCliente myCliente = null;
        /// <summary>
        /// Cliente que pertence essa Conta.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // Cliente uses a whitespace check where Banco checks only for null or empty, so
                // a key made only of spaces loads nothing here.
                if (myCliente == null && !myBacc_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myBacc_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myBacc_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                // Keeps the key and the cached object in step: a customer sets the key from its
                // ID, and null clears the key to empty.
                if (value != null)
                    myBacc_cust_fkey = myCliente.ID;
                else
                    myBacc_cust_fkey = string.Empty;
            } 
        }

        /// <summary>
        /// Supplier key. On insert it is only sent when the customer key is blank.
        /// </summary>
        private string myBacc_dist_fkey = string.Empty;

        /// <summary>
        /// Cache for the Fornecedor property. It is reset with the key on every load.
        /// </summary>
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Fornecedor que pertence essa Conta.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                // Same lazy pattern as Banco and Cliente. It loads only when nothing is cached and
                // the key is not blank, and it uses a temporary connection that it closes when the
                // shared one is not open.
                if (myFornecedor == null && !myBacc_dist_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myBacc_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myBacc_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                if (value != null)
                    myBacc_dist_fkey = myFornecedor.ID;
                else
                    myBacc_dist_fkey = string.Empty;
            } 
        }

        /// <summary>
        /// Conta Contábil associada.
        /// </summary>
        public string Conta_Contabil { get; set; } = string.Empty;
        #endregion

        #region "Construtores"
        /// <summary>
        /// The three constructors differ only in how the base class gets its connection: none
        /// given, a connection string, or an existing connection object. The lazy getters and
        /// Transferir_Para use the last form to keep child objects on this account's connection.
        /// </summary>
        public clsConta_Bancaria(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsConta_Bancaria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsConta_Bancaria(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        /// <summary>
        /// Salva o registro da Conta.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure objSP;

            // A negative ID means the record is new. The default int.MinValue therefore makes an
            // unsaved object insert.
            if (ID < 0)
            {
                #region " Insert"
                objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Salvar_Inserir");

                // Return parameter that the insert procedure fills with the new key. It is read
                // back into ID once the call succeeds.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                #region " Gerais "
                objSP.Adicionar_Parametro("@bacc_code", SqlDbType.VarChar, Numero);
                objSP.Adicionar_Parametro("@bacc_site", SqlDbType.VarChar, Agencia);
                objSP.Adicionar_Parametro("@bacc_bank_fkey", SqlDbType.Char, myBacc_bank_fkey);
                // Only one owner key reaches the insert. For example, if the customer key is "C1"
                // and the supplier key is "F1", the customer key is sent and the supplier key is
                // sent as null. If both are blank, both are null.
                if (!myBacc_cust_fkey.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, myBacc_cust_fkey);
                    objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value);
                }
                else if (!myBacc_dist_fkey.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value);
                    objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, myBacc_dist_fkey);
                }
                else
                {
                    objSP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value);
                    objSP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value);
                }
                #endregion

                #endregion
            }
            else
            {
                #region " Update "

                // The update sends only the ID plus the common fields below. Numero, Agencia and
                // the bank, customer and supplier keys are passed only on insert.
                objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, ID);
                #endregion
            }
            #region " Gerais "

            objSP.Adicionar_Parametro("@bacc_cnab_path", SqlDbType.VarChar, Caminho_CNAB);

            objSP.Adicionar_Parametro("@bacc_prefixo_cnab", SqlDbType.VarChar, Prefixo_CNAB);

            // Enum values outside the three declared ones also fall through to a null CNAB type.
            if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.Nenhum)
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, DBNull.Value);
            else if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.CNAB_240)
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, "240");
            else if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.CNAB_400)
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, "400");
            else
                objSP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, DBNull.Value);

            objSP.Adicionar_Parametro("@bacc_owne_name", SqlDbType.VarChar, Titular);
            objSP.Adicionar_Parametro("@bacc_site_alia", SqlDbType.VarChar, Nome_Agencia);
            // Limite is a double passed as a Decimal parameter.
            objSP.Adicionar_Parametro("@bacc_mone_limi", SqlDbType.Decimal, Limite);
            objSP.Adicionar_Parametro("@bacc_regi_date", SqlDbType.DateTime, Data_Abertura);
            // DateTime.MinValue means "not closed" and is written as null. _Carregar_Campos turns
            // a null date back into MinValue.
            if (Data_Encerramento != DateTime.MinValue)
                objSP.Adicionar_Parametro("@bacc_end__date", SqlDbType.DateTime, Data_Encerramento);
            else
                objSP.Adicionar_Parametro("@bacc_end__date", SqlDbType.DateTime, DBNull.Value);

            objSP.Adicionar_Parametro("@bacc_memo", SqlDbType.VarChar, Observacoes);
            objSP.Adicionar_Parametro("@bacc_mana_name", SqlDbType.VarChar, Gerente_Nome);
            objSP.Adicionar_Parametro("@bacc_mana_phon", SqlDbType.VarChar, Gerente_Fone);
            objSP.Adicionar_Parametro("@bacc_mana_inet_mail", SqlDbType.VarChar, Gerente_Email);
            objSP.Adicionar_Parametro("@bacc_conta_contabil", SqlDbType.VarChar, Conta_Contabil);
            #endregion

            try
            {
                // Database errors go through Erros.Traduzir_Erro before reaching the caller. The
                // ID is updated only after the call returns without throwing.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (ID < 0)
            {
                // Only on insert: the returned key becomes the ID and the object counts as loaded,
                // so a second Salvar call on it takes the update path.
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega as informaçãoes da Conta.
        /// </summary>
        /// <returns>True se carregar o objeto, False se a Pkey não exite.</returns>
        public bool Carregar()
        {
            // Needs at least one identifier. A non-negative ID wins over Pkey, and the identifier
            // not chosen is sent as null.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)                
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Carregar_ID_V2");
            if (ID >= 0)
            {
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, ID);
                objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.VarChar, DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, DBNull.Value);
                objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.VarChar, Pkey);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are copied only when a row exists. With no rows the object keeps its previous
            // values and the method returns false. Only the first row is used.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var existsInRetornoDataSet = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result is computed before the DataSet is disposed, since the row count cannot be
            // read afterwards.
            objSP.Retorno_DataSet.Dispose();
            return existsInRetornoDataSet;
        }

        /// <summary>
        /// Carrega as informaçãoes da Conta pelo Sequencial primario do banco de dados.
        /// </summary>
        /// <returns>True se carregar o objeto, False se a Pkey não exite.</returns>
        public bool Carregar_Por_Sequencia_Agencia_Conta(string sSequencia)
        {
            // Rejects a blank value before any database call. Otherwise it follows the same
            // load-and-report pattern as Carregar.
            if (string.IsNullOrWhiteSpace(sSequencia))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Sequencia"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Carregar_Por_Sequencia_Agencia_Conta");
            objSP.Adicionar_Parametro("@Sequencia", SqlDbType.VarChar, sSequencia);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var existsInRetornoDataSet = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return existsInRetornoDataSet;
        }

        /// <summary>
        /// Carrega a informação de conta bancária a partir do ID do Cliente associado.
        /// </summary>
        public bool Carregar_Por_Cliente(string sIdCliente)
        {
            // Same pattern as Carregar: a blank customer ID throws, and only the first returned
            // row is copied into the fields.
            if (string.IsNullOrWhiteSpace(sIdCliente))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sIdCliente"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Carregar_Por_Cliente");
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, sIdCliente);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var existsInRetornoDataSet = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return existsInRetornoDataSet;
        }

        /// <summary>
        /// Carrega os atributos a partir de um DATASET.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table. The caller must make sure that row
            // exists, or Rows[0] throws.
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["bacc_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["bacc_pkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["bacc_code"].ToString();
            // Agencia is the only text field trimmed on load. The rest keep any padding the
            // columns return.
            Agencia = dsQry.Tables[0].Rows[0]["bacc_site"].ToString().Trim();
            myBacc_bank_fkey = dsQry.Tables[0].Rows[0]["bacc_bank_fkey"].ToString();
            // Clearing the cache together with each new key makes the lazy getter load the bank
            // that matches the freshly read key instead of a stale one.
            myBanco = null; // Da o update para Esse campo;

            Caminho_CNAB = dsQry.Tables[0].Rows[0]["bacc_cnab_path"].ToString();

            Prefixo_CNAB = dsQry.Tables[0].Rows[0]["bacc_prefixo_cnab"].ToString();

            this.myBacc_cust_fkey = dsQry.Tables[0].Rows[0]["bacc_cust_fkey"].ToString();
            this.myCliente = null;

            this.myBacc_dist_fkey = dsQry.Tables[0].Rows[0]["bacc_dist_fkey"].ToString();
            this.myFornecedor = null;

            // Any text other than exactly "240" or "400", including null and empty, becomes
            // Nenhum.
            if (dsQry.Tables[0].Rows[0]["bacc_type_cnab"].ToString() == "240")
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.CNAB_240;
            else if (dsQry.Tables[0].Rows[0]["bacc_type_cnab"].ToString() == "400")
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.CNAB_400;
            else
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.Nenhum;

            Titular = dsQry.Tables[0].Rows[0]["bacc_owne_name"].ToString();
            Nome_Agencia = dsQry.Tables[0].Rows[0]["bacc_site_alia"].ToString();
            // Limite and the opening date are converted without a null check, so those columns
            // must not be null. Only the closing date is allowed to be null.
            Limite = Convert.ToDouble(dsQry.Tables[0].Rows[0]["bacc_mone_limi"]);
            Data_Abertura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bacc_regi_date"]);

            if (!dsQry.Tables[0].Rows[0]["bacc_end__date"].Equals(DBNull.Value))
                Data_Encerramento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bacc_end__date"]);
            else
                Data_Encerramento = DateTime.MinValue;

            Observacoes = dsQry.Tables[0].Rows[0]["bacc_memo"].ToString();
            Gerente_Nome = dsQry.Tables[0].Rows[0]["bacc_mana_name"].ToString();
            Gerente_Fone = dsQry.Tables[0].Rows[0]["bacc_mana_phon"].ToString();
            Gerente_Email = dsQry.Tables[0].Rows[0]["bacc_mana_inet_mail"].ToString();
            Conta_Contabil = dsQry.Tables[0].Rows[0]["bacc_conta_contabil"].ToString();

        }

        /// <summary>
        /// Rewrites the running balances of the movements the procedure returns for the reference
        /// date. It starts from the three balances of the previous day and adds each movement in
        /// the order the procedure returns them.
        /// </summary>
        public void Recalcular_Saldo(DateTime dData_Referencia)
        {
            // The error names ID, but the check is on Pkey, which is what every balance procedure
            // receives.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Double nSaldo_Compensado = 0;
            Double nSaldo_Nao_Compensado = 0;
            Double nSaldo = 0;

            //Pegar primeiro o último sálso em conciliado antes da data informada.
            nSaldo_Compensado = Pegar_Saldo_Compensado(dData_Referencia.AddDays(-1));
            // These three reads run before the transaction is opened, on the same connection.
            nSaldo_Nao_Compensado = Pegar_Saldo_Nao_Compensado(dData_Referencia.AddDays(-1));
            nSaldo = Pegar_Saldo_Projetado(dData_Referencia.AddDays(-1));

            myConexao.Transacao_Begin();
            try
            {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Recalcular_Saldo");
            objSP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, this.Pkey);
            objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData_Referencia);
            this.myConexao.Carregar_Stored_Procedure(objSP);
            // Each row adds its value to the projected balance and to either the reconciled or the
            // unreconciled balance. Example: with a start of 100 projected, 80 reconciled and 20
            // unreconciled, a reconciled row of +50 stores 150 and 130, and an unreconciled row of
            // -30 then stores 120 and -10.
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                nSaldo += Convert.ToDouble(objRow["bamo_valu"]);
                if (Convert.ToInt16(objRow["bamo_conc"]) == 1)
                {
                    nSaldo_Compensado += Convert.ToDouble(objRow["bamo_valu"]);
                }
                else
                {
                    nSaldo_Nao_Compensado += Convert.ToDouble(objRow["bamo_valu"]);
                }
                EVRANO.Stored_Procedure objSP_Update = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Atualizar_Saldo");
                objSP_Update.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, objRow["bamo_pkey"].ToString());
                objSP_Update.Adicionar_Parametro("@bamo_sald", SqlDbType.Decimal, nSaldo);
                // Each movement stores the running total only for its own kind, reconciled or not,
                // and null for the other. The projected total is stored on every row.
                if (Convert.ToInt16(objRow["bamo_conc"]) == 1)
                {
                    objSP_Update.Adicionar_Parametro("@bamo_sald_conc", SqlDbType.Decimal, nSaldo_Compensado);
                    objSP_Update.Adicionar_Parametro("@bamo_sald_notc", SqlDbType.Decimal, DBNull.Value);
                }
                else
                {
                    objSP_Update.Adicionar_Parametro("@bamo_sald_conc", SqlDbType.Decimal, DBNull.Value);
                    objSP_Update.Adicionar_Parametro("@bamo_sald_notc", SqlDbType.Decimal, nSaldo_Nao_Compensado);
                }
                myConexao.Executar_Stored_Procedure(objSP_Update);
            }
            // Commit is reached only when every update succeeds. An exception rolls the
            // transaction back and is rethrown.
            myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        private enum eTipo_Saldo
        {
            Compensado = 0,
            Nao_Compensado = 1,
            Projetado = 2
        }

        /// <summary>
        /// Retorna o Saldo Compensado na data informada.
        /// </summary>
        public Double Pegar_Saldo_Compensado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Compensado, dData_Referencia);
        }

        /// <summary>
        /// Retorna o Saldo Compensado na data Atual.
        /// </summary>
        public Double Pegar_Saldo_Compensado()
        {
            // The parameterless overloads pass DateTime.MinValue, which _Pegar_Saldo sends as a
            // null date. The stored procedure decides what a null date means.
            return _Pegar_Saldo(eTipo_Saldo.Compensado, DateTime.MinValue);
        }

        /// <summary>
        /// Retorna o saldo Nao Compensado Na data informada.
        /// </summary>
        public Double Pegar_Saldo_Nao_Compensado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Nao_Compensado, dData_Referencia);
        }

        /// <summary>
        /// Retorna o saldo Nao Compensado Na data Atual.
        /// </summary>
        public Double Pegar_Saldo_Nao_Compensado()
        {
            return _Pegar_Saldo(eTipo_Saldo.Nao_Compensado, DateTime.MinValue);
        }
        /// <summary>
        /// Retorna o saldo Projetado na data informada.
        /// </summary>
        public Double Pegar_Saldo_Projetado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Projetado, dData_Referencia);
        }

        /// <summary>
        /// Retorna o saldo Projetadona data atual.
        /// </summary>
        public Double Pegar_Saldo_Projetado()
        {
            return _Pegar_Saldo(eTipo_Saldo.Projetado, DateTime.MinValue);
        }
        /// <summary>
        /// Shared body of the six balance getters. It sends Pkey, the balance kind and an optional
        /// date, and reads the Saldo column of the first row. With no rows it returns 0.
        /// </summary>
        private Double _Pegar_Saldo(eTipo_Saldo Tipo_Saldo, DateTime dData_Referencia)
        {
            Double nSaldo = 0;
            if (String.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Pegar_Saldo");
            objSP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, this.Pkey);
            // The enum converts to 0, 1 or 2 for the TinyInt parameter.
            objSP.Adicionar_Parametro("@tipo_saldo", SqlDbType.TinyInt, Convert.ToInt16(Tipo_Saldo));
            if (dData_Referencia == DateTime.MinValue)
                objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, DBNull.Value);
            else
                objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData_Referencia);

            myConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                nSaldo = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Saldo"]);
            }
            objSP = null;
            return nSaldo;
        }
        /// <summary>
        /// The three shorter overloads fill the missing history, payment type or import arguments
        /// with null and delegate to the full version.
        /// </summary>
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, double dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor, sDocumento_Extrato, sHistorico_Extrato, null, null, objMovimento_Bancario_Importacao);
        }
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, double dValor, string sDocumento_Extrato, string sHistorico_Extrato)
        {
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor, sDocumento_Extrato, sHistorico_Extrato, (clsHistorico_Bancario)null, (clsTipo_Pagamento)null, (clsMovimento_Bancario_Importacao)null);
        }
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, double dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento)
        {
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor, sDocumento_Extrato, sHistorico_Extrato, objHistorico_Bancario, objTipo_Pagamento, null);
        }
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, double dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            if (String.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (objConta_Bancaria_Destino == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConta_Bancaria_Destino"));
            }
            // The comparison ignores letter case, so "ab1" and "AB1" count as the same account.
            if (this.Pkey.ToUpper() == objConta_Bancaria_Destino.Pkey.ToUpper())
            {
                throw Erros.Traduzir_Erro(new Exception("A conta de Origem e Destino não pode ser a mesma"));
            }
            // Checked before any write, so an invalid transfer changes nothing.
            if (dValor <= 0)
            {
                throw Erros.Traduzir_Erro(new Exception("O valor transferido deve ser maior que zero."));
            }
            // Both movements and both balance recalculations happen inside this transaction. Any
            // exception rolls back the whole transfer and is rethrown.
            myConexao.Transacao_Begin();
            try
            {
            // The outgoing movement uses this account's connection so that it joins the
            // transaction. It is stored with a negated amount: a transfer of 250 becomes -250 here
            // and +250 on the destination.
            clsMovimento_Bancario objMovimento_Bancario_Saida = new clsMovimento_Bancario(mySessao, myConexao);
            objMovimento_Bancario_Saida.Conta_Bancaria = this;
            objMovimento_Bancario_Saida.Data_Referencia = dData_Movimento;
            objMovimento_Bancario_Saida.Documento = sDocumento_Extrato;
            objMovimento_Bancario_Saida.Historico = sHistorico_Extrato;
            objMovimento_Bancario_Saida.Historico_Bancario = objHistorico_Bancario;
            objMovimento_Bancario_Saida.Valor = dValor * -1;
            objMovimento_Bancario_Saida.Tipo_Pagamento = objTipo_Pagamento;
            // Both sides are saved as reconciled, so Recalcular_Saldo adds them to the reconciled
            // running balance.
            objMovimento_Bancario_Saida.Compensado = true;
            objMovimento_Bancario_Saida.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
            objMovimento_Bancario_Saida.Salvar();
            // The origin is recalculated before the incoming movement is written. The
            // recalculation starts at the movement date, using the balances up to the day before.
            Recalcular_Saldo(dData_Movimento);

            clsMovimento_Bancario objMovimento_Bancario_Entrada = new clsMovimento_Bancario(mySessao, myConexao);
            objMovimento_Bancario_Entrada.Conta_Bancaria = objConta_Bancaria_Destino;
            objMovimento_Bancario_Entrada.Data_Referencia = dData_Movimento;
            objMovimento_Bancario_Entrada.Documento = sDocumento_Extrato;
            objMovimento_Bancario_Entrada.Historico = sHistorico_Extrato;
            objMovimento_Bancario_Entrada.Historico_Bancario = objHistorico_Bancario;
            objMovimento_Bancario_Entrada.Valor = dValor;
            objMovimento_Bancario_Entrada.Tipo_Pagamento = objTipo_Pagamento;
            objMovimento_Bancario_Entrada.Compensado = true;
            objMovimento_Bancario_Entrada.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
            objMovimento_Bancario_Entrada.Salvar();


            // The destination is recalculated on this account's connection, inside the open
            // transaction.
            clsConta_Bancaria objConta_Destino_Transacao = new clsConta_Bancaria(mySessao, myConexao);
            objConta_Destino_Transacao.Pkey = objConta_Bancaria_Destino.Pkey;
            // Only Pkey is copied, which is all that Recalcular_Saldo needs.
            objConta_Destino_Transacao.Recalcular_Saldo(dData_Movimento);
            myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
            // Returns true whenever no exception occurred. Every failure surfaces as an exception,
            // never as false.
            return true;
        }

        /// <summary>
        /// Looks up one CNAB parameter value for this account by Pkey and the parameter key. It
        /// reads the first row without checking the count, so an empty result throws instead of
        /// returning an empty string.
        /// </summary>
        public string Pegar_Parametros_CNAB(string sParametro)
        {
            string rRet = string.Empty;
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsConta_Bancaria_Bank_Account_CNABParameters");
            objSP.Adicionar_Parametro("@bacp_bacc_Fkey", SqlDbType.VarChar, Pkey);
            objSP.Adicionar_Parametro("@bacp_cnpa_Fkey", SqlDbType.VarChar, sParametro);
            myConexao.Carregar_Stored_Procedure(objSP);
            rRet = objSP.Retorno_DataSet.Tables[0].Rows[0]["bacp_valu"].ToString();
            return rRet;
        }
    }
}
