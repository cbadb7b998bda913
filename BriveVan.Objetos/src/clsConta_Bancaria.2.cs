/*
 * Holds one bank account record and moves it to and from the database through named stored
 * procedures on the connection in myConexao. Every load method calls a procedure and, when a row
 * comes back, hands it to _Carregar_Campos, which copies the columns into properties and stores
 * the bank, customer, supplier and branch keys. It also clears the cached related objects, so the
 * Banco, Cliente, Fornecedor and Filial getters fetch them again on first access. Salvar inserts
 * or updates depending on whether ID is negative. Balance, recalculation and transfer calls need
 * Pkey, which the load methods fill. Transfer_Para writes a debit and a credit movement inside one
 * transaction, linked by a shared Guid.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Diagnostics;

namespace BriveVan.Objetos
{
    public class clsConta_Bancaria : ClasseBase
    {
        #region "Enumerators"

        /// <summary>
        /// How the account restricts cheques. Salvar stores it as two bit columns: Livre sets both
        /// to false, Apenas_Cheque sets bacc_apenas_cheque, and Cheque_Probido sets
        /// bacc_apenas_especie.
        /// </summary>
        public enum eRestrCheque
        {
            Livre = 0,
            Apenas_Cheque = 1,
            Cheque_Probido = 2
        }

        /// <summary>
        /// Kind of CNAB receivables file. It is stored as the char value "240" or "400", and Nenhum
        /// is stored as NULL. Any other stored value reads back as Nenhum.
        /// </summary>
        public enum eTipo_CNAB_Receber
        {
            Nenhum = 0,
            CNAB_240 = 1,
            CNAB_400 = 2
        }

        #endregion

        #region "Variaveis Internas"

        /// <summary>
        /// Raw bank key. It is set by _Carregar_Campos or the Banco setter, and the Banco getter
        /// loads myBanco from it only on demand.
        /// </summary>
        private string myBacc_bank_fkey = string.Empty;
        private clsBanco myBanco = null;

        /// <summary>
        /// Customer key. Salvar sends it on insert in preference to the supplier key.
        /// </summary>
        private string myBacc_cust_fkey = string.Empty;
        private clsCliente myCliente = null;

        private string myBacc_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Hidden from debugger variable windows. The value is still visible through Limite.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myLimite = 0;
        private string myBacc_site_fkey = string.Empty;
        private clsFilial myFilial = null;

        #endregion

        #region "Propriedades"

        /// <summary>
        /// int.MinValue marks an account not yet saved or identified. Any negative ID makes Salvar
        /// insert, and makes Carregar fall back to Pkey.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// String key used by Recalcular_Saldo, _Pegar_Saldo, Transferir_Para and
        /// Pegar_Parametros_CNAB. Each of those except Pegar_Parametros_CNAB throws while it is
        /// blank.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Agencia { get; set; } = string.Empty;

        public string Caminho_CNAB { get; set; } = string.Empty;

        public string Prefixo_CNAB { get; set; } = string.Empty;

        public eTipo_CNAB_Receber Tipo_CNAB_Receber { get; set; } = eTipo_CNAB_Receber.Nenhum;

        public string Titular { get; set; } = string.Empty;

        public string Nome_Agencia { get; set; } = string.Empty;

        public decimal Limite { get { return myLimite; } set { myLimite = value; } }

        /// <summary>
        /// Sent to the database as is, even when still DateTime.MinValue.
        /// </summary>
        public DateTime Data_Abertura { get; set; } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue means the account is still open. Salvar writes it as NULL, and
        /// _Carregar_Campos turns NULL back into MinValue.
        /// </summary>
        public DateTime Data_Encerramento { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Only _Carregar_Campos assigns this. Eh_Data_Permitida_Conciliacao compares against it.
        /// </summary>
        public DateTime Data_Conciliacao { get; private set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = string.Empty;

        public string Gerente_Nome { get; set; } = string.Empty;

        public string Gerente_Fone { get; set; } = string.Empty;

        public string Gerente_Email { get; set; } = string.Empty;

        public string Conta_Contabil { get; set; } = string.Empty;

        public eRestrCheque Restricao_Cheque { get; set; } = eRestrCheque.Livre;

        public clsBanco Banco
        {
            get
            {
                // Loads lazily, only once and only while a key is set. An open connection is
                // reused. Otherwise a separate connection is built from the connection string and
                // closed right after loading.
                if (myBanco == null && myBacc_bank_fkey != string.Empty)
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

                // Assigning null empties the key, so the getter afterwards returns null without
                // querying.
                myBacc_bank_fkey = myBanco?.ID ?? string.Empty;
            }
        }

        public clsCliente Cliente
        {
            get
            {
                // Same lazy pattern as Banco, but a key made only of whitespace counts as empty
                // here.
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

                // A null value clears the key, so a later save sends NULL for the customer unless
                // a supplier key is set.
                if (value != null)
                    myBacc_cust_fkey = myCliente.ID;
                else
                    myBacc_cust_fkey = string.Empty;
            }
        }

        public clsFornecedor Fornecedor
        {
            get
            {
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

                // Keeps the supplier key in step with the assigned object. A null value clears it.
                if (value != null)
                    myBacc_dist_fkey = myFornecedor.ID;
                else
                    myBacc_dist_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Returns the stored branch key without triggering a load of the branch.
        /// </summary>
        public string Filial_ID { get => myBacc_site_fkey; }
        public clsFilial Filial
        {
            get
            {
                // Same lazy pattern as Banco, keyed by the branch key.
                if (myFilial == null && myBacc_site_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myBacc_site_fkey;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myBacc_site_fkey;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }

            set
            {
                myFilial = value;

                if (value != null)
                    myBacc_site_fkey = myFilial.ID;
                else
                    myBacc_site_fkey = string.Empty;
            }
        }

        #endregion

        #region "Construtores"

        public clsConta_Bancaria(clsSessao objSessao) : base(objSessao) { }

        public clsConta_Bancaria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsConta_Bancaria(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Funções Set Básico"

        /// <summary>
        /// Inserts when ID is negative and updates otherwise. Branch, number, agency, bank and
        /// customer or supplier keys are sent only on insert, so changing them on a saved account
        /// has no effect through this method. The fields from CNAB path onward are sent in both
        /// cases.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP;

            if (ID < 0)
            {
                SP = new Stored_Procedure("sp_clsConta_Bancaria_Salvar_Inserir");

                // Output slot that receives the new account id. It is read after execution,
                // further down.
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);//1

                SP.Adicionar_Parametro("@Filial", SqlDbType.VarChar, myBacc_site_fkey);//2

                SP.Adicionar_Parametro("@bacc_code", SqlDbType.VarChar, Numero);//4

                SP.Adicionar_Parametro("@bacc_site", SqlDbType.VarChar, Agencia);//5

                SP.Adicionar_Parametro("@bacc_bank_fkey", SqlDbType.Char, myBacc_bank_fkey);//6

                // Only one owner key is written. A customer key wins over a supplier key when both
                // are set, and both go as NULL when neither is set.
                if (!myBacc_cust_fkey.IsNullOrWhiteSpace())
                {
                    SP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, myBacc_cust_fkey);//7
                    SP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value);//8
                }
                else if (!myBacc_dist_fkey.IsNullOrWhiteSpace())
                {
                    SP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value);
                    SP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, myBacc_dist_fkey);
                }
                else
                {
                    SP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value);
                    SP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value);
                }
            }
            else
            {
                SP = new Stored_Procedure("sp_clsConta_Bancaria_Salvar_Atualizar");

                SP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, ID);//1
            }
            // Parameters added to both the insert and the update procedure from here on.
            SP.Adicionar_Parametro("@bacc_cnab_path", SqlDbType.VarChar, Caminho_CNAB);//3

            SP.Adicionar_Parametro("@bacc_prefixo_cnab", SqlDbType.VarChar, Prefixo_CNAB);//3

            // Converts the enum to the stored char code. The final else covers numeric enum values
            // outside the three defined members.
            if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.Nenhum)
                SP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, DBNull.Value);//9
            else if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.CNAB_240)
                SP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, "240");//9
            else if (Tipo_CNAB_Receber == eTipo_CNAB_Receber.CNAB_400)
                SP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, "400");//9
            else
                SP.Adicionar_Parametro("@bacc_type_cnab", SqlDbType.Char, DBNull.Value);//9

            SP.Adicionar_Parametro("@bacc_owne_name", SqlDbType.VarChar, Titular);//13

            SP.Adicionar_Parametro("@bacc_site_alia", SqlDbType.VarChar, Nome_Agencia);//12

            SP.Adicionar_Parametro("@bacc_mone_limi", SqlDbType.Decimal, Limite);//11

            SP.Adicionar_Parametro("@bacc_regi_date", SqlDbType.DateTime, Data_Abertura);//12

            // Converts the "still open" marker to a database NULL.
            if (Data_Encerramento != DateTime.MinValue)
                SP.Adicionar_Parametro("@bacc_end__date", SqlDbType.DateTime, Data_Encerramento);//14
            else
                SP.Adicionar_Parametro("@bacc_end__date", SqlDbType.DateTime, DBNull.Value);//14

            SP.Adicionar_Parametro("@bacc_memo", SqlDbType.VarChar, Observacoes);//15

            SP.Adicionar_Parametro("@bacc_mana_name", SqlDbType.VarChar, Gerente_Nome);//16

            SP.Adicionar_Parametro("@bacc_mana_phon", SqlDbType.VarChar, Gerente_Fone);//17

            SP.Adicionar_Parametro("@bacc_mana_inet_mail", SqlDbType.VarChar, Gerente_Email);//18

            SP.Adicionar_Parametro("@bacc_conta_contabil", SqlDbType.VarChar, Conta_Contabil);//19

            // Turns the enum into the two bit flags. For example, Cheque_Probido sends
            // apenas_cheque=false and apenas_especie=true.
            if (Restricao_Cheque == eRestrCheque.Livre)
            {
                SP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, false);//20
                SP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, false);//20
            }
            else if (Restricao_Cheque == eRestrCheque.Apenas_Cheque)
            {
                SP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, true);//20
                SP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, false);//20
            }
            else if (Restricao_Cheque == eRestrCheque.Cheque_Probido)
            {
                SP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, false);//20
                SP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, true);//20
            }
            else
            {
                SP.Adicionar_Parametro("@bacc_apenas_cheque", SqlDbType.Bit, false);//20
                SP.Adicionar_Parametro("@bacc_apenas_especie", SqlDbType.Bit, false);//20
            }

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                // Every database failure is rethrown as the exception returned by
                // Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(ex);
            }

            // After an insert, the new ID comes from the return parameter and the object counts as
            // loaded. Pkey is not filled here, so a call to Carregar is needed before any
            // Pkey-based method.
            if (ID < 0)
            {
                ID = Convert.ToInt32(SP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by ID when ID is zero or more, and by Pkey otherwise; with neither it throws. For
        /// example, ID=5 with Pkey "A" searches by 5 only. The method returns false and leaves
        /// every field unchanged when no row is found.
        /// </summary>
        public bool Carregar()
        {
            if (Pkey.IsNullOrWhiteSpace() && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsConta_Bancaria_Carregar_ID_V2");

            if (ID >= 0)
            {
                SP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, ID);
                SP.Adicionar_Parametro("@bacc_pkey", SqlDbType.VarChar, DBNull.Value);
            }
            else
            {
                SP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, DBNull.Value);
                SP.Adicionar_Parametro("@bacc_pkey", SqlDbType.VarChar, Pkey);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first returned row is used.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        public bool Carregar_Por_Sequencia_Agencia_Conta(string sSequencia) //Sequencia = Filial + Código Banco + Agência + Conta
        {
            // Blank or whitespace input is rejected before any database call.
            if (string.IsNullOrWhiteSpace(sSequencia))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Sequencia"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsConta_Bancaria_Carregar_Por_Sequencia_Agencia_Conta");

            // The whole combined string goes as a single parameter. Splitting it into its parts
            // happens in the procedure.
            SP.Adicionar_Parametro("@Sequencia", SqlDbType.VarChar, sSequencia);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields change only when a match exists, and the first row wins if several match.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();

            SP = null;

            return bRetorno;
        }

        /// <summary>
        /// Loads the first account the procedure returns for the given customer key. It returns
        /// false, with fields untouched, when there is none.
        /// </summary>
        public bool Carregar_Por_Cliente(string sIdCliente)
        {

            if (string.IsNullOrWhiteSpace(sIdCliente))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sIdCliente"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsConta_Bancaria_Carregar_Por_Cliente");

            SP.Adicionar_Parametro("@ID", SqlDbType.VarChar, sIdCliente);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();

            SP = null;

            return bRetorno;
        }

        /// <summary>
        /// Looks up the credit account of a customer or supplier with the open flag off and no
        /// branch. It returns false when none is returned.
        /// </summary>
        public bool Carregar_Conta_Credito(string sCliente_ID, string sFornecedor_ID)
        {
            return _Conta_Credito(sCliente_ID, sFornecedor_ID, string.Empty, false);
        }

        /// <summary>
        /// Same lookup with the open flag on and the given branch. It throws instead of returning
        /// false when the procedure yields no row.
        /// </summary>
        public void Abrir_Conta_Credito(string sCliente_ID, string sFornecedor_ID, string sFilial_ID)
        {
            if (!_Conta_Credito(sCliente_ID, sFornecedor_ID, sFilial_ID, true))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Conta de crédito"));
        }

        /// <summary>
        /// A customer key takes precedence over a supplier key, and both blank throws. A blank
        /// branch goes as NULL. On success it takes bacc_id from the first row and returns the
        /// result of a full Carregar by that ID.
        /// </summary>
        private bool _Conta_Credito(string sCliente_ID, string sFornecedor_ID, string sFilial_ID, bool bAbrir)
        {
            if (string.IsNullOrWhiteSpace(sCliente_ID) && string.IsNullOrWhiteSpace(sFornecedor_ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente ou Fornecedor"));

            Stored_Procedure SP;
            SP = new Stored_Procedure("sp_clsConta_Bancaria_Conta_Credito");

            if (!string.IsNullOrWhiteSpace(sCliente_ID))
            {
                SP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, sCliente_ID);
                SP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, DBNull.Value);
            }
            else
            {
                SP.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, DBNull.Value);
                SP.Adicionar_Parametro("@bacc_dist_fkey", SqlDbType.Char, sFornecedor_ID);
            }

            if (!string.IsNullOrWhiteSpace(sFilial_ID))
                SP.Adicionar_Parametro("@Filial", SqlDbType.Char, sFilial_ID);
            else
                SP.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value);

            SP.Adicionar_Parametro("@Abrir", SqlDbType.Bit, bAbrir);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The table-count check covers a procedure that returns no result set at all, before
            // Rows is touched.
            if (SP.Retorno_DataSet.Tables.Count == 0 || SP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                SP.Retorno_DataSet.Dispose();

                return false;
            }
            else
            {
                ID = Convert.ToInt32(SP.Retorno_DataSet.Tables[0].Rows[0]["bacc_id"]);
                // Clearing Pkey leaves the new ID as the only key for the Carregar call that
                // follows.
                Pkey = string.Empty;

                SP.Retorno_DataSet.Dispose();

                return Carregar();
            }
        }

        #endregion

        #region "Auxiliares"

        /// <summary>
        /// Reads the first row of the first table, so callers check for at least one row first.
        /// Cached related objects are nulled next to each key so that the getters reload them for
        /// the new keys. Limit, opening date and both cheque flags go through Convert, which throws
        /// on DBNull, so those columns must not be NULL.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["bacc_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["bacc_pkey"].ToString();
            myBacc_site_fkey = dsQry.Tables[0].Rows[0]["bacc_site_fkey"].ToString().CALTARIX_Pegar_Direita(3);
            myFilial = null;
            Numero = dsQry.Tables[0].Rows[0]["bacc_code"].ToString();
            // Only the agency is trimmed; the other strings keep any padding returned by the
            // database.
            Agencia = dsQry.Tables[0].Rows[0]["bacc_site"].ToString().Trim();
            myBacc_bank_fkey = dsQry.Tables[0].Rows[0]["bacc_bank_fkey"].ToString();
            myBanco = null;
            Caminho_CNAB = dsQry.Tables[0].Rows[0]["bacc_cnab_path"].ToString();
            Prefixo_CNAB = dsQry.Tables[0].Rows[0]["bacc_prefixo_cnab"].ToString();
            myBacc_cust_fkey = dsQry.Tables[0].Rows[0]["bacc_cust_fkey"].ToString();
            myCliente = null;
            myBacc_dist_fkey = dsQry.Tables[0].Rows[0]["bacc_dist_fkey"].ToString();
            myFornecedor = null;

            // Reverse of the mapping in Salvar. NULL or any other code becomes Nenhum.
            if (dsQry.Tables[0].Rows[0]["bacc_type_cnab"].ToString() == "240")
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.CNAB_240;
            else if (dsQry.Tables[0].Rows[0]["bacc_type_cnab"].ToString() == "400")
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.CNAB_400;
            else
                Tipo_CNAB_Receber = eTipo_CNAB_Receber.Nenhum;

            Titular = dsQry.Tables[0].Rows[0]["bacc_owne_name"].ToString();
            Nome_Agencia = dsQry.Tables[0].Rows[0]["bacc_site_alia"].ToString();

            Limite = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bacc_mone_limi"]);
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

            // apenas_cheque is tested first, so a row with both flags set reads as Apenas_Cheque.
            if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bacc_apenas_cheque"]))
                Restricao_Cheque = eRestrCheque.Apenas_Cheque;
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bacc_apenas_especie"]))
                Restricao_Cheque = eRestrCheque.Cheque_Probido;
            else
                Restricao_Cheque = eRestrCheque.Livre;

            // NULL becomes DateTime.MinValue, which lets Eh_Data_Permitida_Conciliacao accept any
            // later date.
            if (!dsQry.Tables[0].Rows[0]["bacc_data_conciliacao"].Equals(DBNull.Value))
                Data_Conciliacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bacc_data_conciliacao"]);
            else
                Data_Conciliacao = DateTime.MinValue;
        }

        /// <summary>
        /// Needs a loaded account and compares dates only, ignoring time, with a strict
        /// greater-than. With a reconciliation date of the 10th, the 10th returns false and the
        /// 11th returns true.
        /// </summary>
        public bool Eh_Data_Permitida_Conciliacao(DateTime dData)
        {
            if (!myCarregado)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta_Bancaria"));

            return dData.Date > Data_Conciliacao.Date;
        }

        #endregion

        #region "Métodos auxiliares"

        /// <summary>
        /// Runs the balance recalculation procedure for this account's Pkey from the given
        /// reference date. Failures are translated like the others.
        /// </summary>
        public void Recalcular_Saldo(DateTime dData_Referencia)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsConta_Bancaria_Recalcular_Saldo_Conjunto");

            SP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, Pkey);
            SP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData_Referencia);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Values are sent as a tinyint: 0 for cleared, 1 for uncleared, 2 for projected.
        /// </summary>
        private enum eTipo_Saldo
        {
            Compensado = 0,
            Nao_Compensado = 1,
            Projetado = 2
        }

        public decimal Pegar_Saldo_Compensado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Compensado, dData_Referencia);
        }

        /// <summary>
        /// An overload without a date passes DateTime.MinValue, which _Pegar_Saldo sends as NULL.
        /// </summary>
        public decimal Pegar_Saldo_Compensado()
        {
            return _Pegar_Saldo(eTipo_Saldo.Compensado, DateTime.MinValue);
        }

        public decimal Pegar_Saldo_Nao_Compensado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Nao_Compensado, dData_Referencia);
        }

        public decimal Pegar_Saldo_Nao_Compensado()
        {
            return _Pegar_Saldo(eTipo_Saldo.Nao_Compensado, DateTime.MinValue);
        }

        public decimal Pegar_Saldo_Projetado(DateTime dData_Referencia)
        {
            return _Pegar_Saldo(eTipo_Saldo.Projetado, dData_Referencia);
        }

        public decimal Pegar_Saldo_Projetado()
        {
            return _Pegar_Saldo(eTipo_Saldo.Projetado, DateTime.MinValue);
        }

        /// <summary>
        /// Requires Pkey. It returns the Saldo column of the first row, or 0 when the procedure
        /// returns no row. Unlike the other calls here, exceptions from this procedure are not
        /// passed through Erros.Traduzir_Erro.
        /// </summary>
        private decimal _Pegar_Saldo(eTipo_Saldo Tipo_Saldo, DateTime dData_Referencia)
        {
            decimal dSaldo = 0;

            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsConta_Bancaria_Pegar_Saldo");

            SP.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, Pkey);
            SP.Adicionar_Parametro("@tipo_saldo", SqlDbType.TinyInt, Convert.ToInt16(Tipo_Saldo));

            // DateTime.MinValue stands for "no reference date" and is sent as NULL.
            if (dData_Referencia == DateTime.MinValue)
                SP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, DBNull.Value);
            else
                SP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData_Referencia);

            myConexao.Carregar_Stored_Procedure(SP);

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dSaldo = Convert.ToDecimal(SP.Retorno_DataSet.Tables[0].Rows[0]["Saldo"]);
            }

            SP = null;

            return dSaldo;
        }

        /// <summary>
        /// Convenience overloads that fill the missing history, payment type or import arguments
        /// with null.
        /// </summary>
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor, sDocumento_Extrato, sHistorico_Extrato, null, null, objMovimento_Bancario_Importacao);
        }

        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato)
        {
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor, sDocumento_Extrato, sHistorico_Extrato, null, null, null);
        }

        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento)
        {
            return Transferir_Para(dData_Movimento, objConta_Bancaria_Destino, dValor, sDocumento_Extrato, sHistorico_Extrato, objHistorico_Bancario, objTipo_Pagamento, null);
        }

        /// <summary>
        /// Checks run in this order: source Pkey present, destination given, keys different
        /// ignoring case, and amount above zero. Every failure throws before any write. On success
        /// it returns true; otherwise it throws.
        /// </summary>
        public bool Transferir_Para(DateTime dData_Movimento, clsConta_Bancaria objConta_Bancaria_Destino, decimal dValor, string sDocumento_Extrato, string sHistorico_Extrato, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            else if (objConta_Bancaria_Destino == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConta_Bancaria_Destino"));
            }
            else if (Pkey.ToUpper() == objConta_Bancaria_Destino.Pkey.ToUpper())
            {
                throw Erros.Traduzir_Erro(new Exception("A conta de Origem e Destino não pode ser a mesma"));
            }
            else if (dValor <= 0)
            {
                throw Erros.Traduzir_Erro(new Exception("O valor transferido deve ser maior que zero."));
            }

            // One Guid marks both movements of this transfer so they can be matched later.
            Guid Chave_Transferencia = Guid.NewGuid();

            // Both movements and both recalculations use myConexao, so they commit or roll back
            // together.
            myConexao.Transacao_Begin();

            try
            {
                clsMovimento_Bancario objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                objMovimento_Bancario.Conta_Bancaria = this;
                objMovimento_Bancario.Data_Referencia = dData_Movimento;
                objMovimento_Bancario.Documento = sDocumento_Extrato;
                objMovimento_Bancario.Historico = sHistorico_Extrato;
                objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;
                // The source is debited with the negated amount, for example 150 becomes -150 here
                // and +150 on the destination movement.
                objMovimento_Bancario.Valor = dValor * -1;
                objMovimento_Bancario.Tipo_Pagamento = objTipo_Pagamento;
                objMovimento_Bancario.Compensado = true;
                objMovimento_Bancario.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMovimento_Bancario.Chave_Transferencia = Chave_Transferencia;

                objMovimento_Bancario.Salvar();

                // The source balance is recalculated from the movement date before the credit is
                // written.
                Recalcular_Saldo(dData_Movimento);

                clsMovimento_Bancario objMovimento_Destino_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                objMovimento_Destino_Bancario.Conta_Bancaria = objConta_Bancaria_Destino;
                objMovimento_Destino_Bancario.Data_Referencia = dData_Movimento;
                objMovimento_Destino_Bancario.Documento = sDocumento_Extrato;
                objMovimento_Destino_Bancario.Historico = sHistorico_Extrato;
                objMovimento_Destino_Bancario.Historico_Bancario = objHistorico_Bancario;
                objMovimento_Destino_Bancario.Valor = dValor;
                objMovimento_Destino_Bancario.Tipo_Pagamento = objTipo_Pagamento;
                objMovimento_Destino_Bancario.Compensado = true;
                objMovimento_Destino_Bancario.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMovimento_Destino_Bancario.Chave_Transferencia = Chave_Transferencia;

                objMovimento_Destino_Bancario.Salvar();

                // A fresh instance on this connection, holding only Pkey, is enough for
                // Recalcular_Saldo. It keeps the destination recalculation inside this transaction
                // whatever connection the passed object holds.
                clsConta_Bancaria objConta_Destino_Transacao = new clsConta_Bancaria(mySessao, myConexao);
                objConta_Destino_Transacao.Pkey = objConta_Bancaria_Destino.Pkey;
                objConta_Destino_Transacao.Recalcular_Saldo(dData_Movimento);

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                // Any failure undoes all writes made in the transaction. The original exception is
                // rethrown untranslated.
                myConexao.Transacao_Rollback();

                throw;
            }

            return true;
        }

        /// <summary>
        /// Reads one CNAB parameter value for this account by parameter key. It uses the first
        /// row's bacp_valu, so an empty result throws when Rows[0] is accessed.
        /// </summary>
        public string Pegar_Parametros_CNAB(string sParametro)
        {
            string Retorno = string.Empty;

            Stored_Procedure SP = new Stored_Procedure("sp_clsConta_Bancaria_Bank_Account_CNABParameters");

            SP.Adicionar_Parametro("@bacp_bacc_Fkey", SqlDbType.VarChar, Pkey);
            SP.Adicionar_Parametro("@bacp_cnpa_Fkey", SqlDbType.VarChar, sParametro);
            myConexao.Carregar_Stored_Procedure(SP);
            Retorno = SP.Retorno_DataSet.Tables[0].Rows[0]["bacp_valu"].ToString();

            return Retorno;
        }

        /// <summary>
        /// Takes the account key as an argument instead of using this account's Pkey. It returns
        /// the first row's cnfi_sequ as text, and an empty result throws when Rows[0] is accessed.
        /// </summary>
        public string Pegar_Sequencial_Diario_CNAB_File(string sBacc_Pkey)
        {
            string Retorno = string.Empty;

            Stored_Procedure SP = new Stored_Procedure("sp_clsConta_Bancaria_Bank_Account_CNAB_File");

            SP.Adicionar_Parametro("@cnfi_Bacc_Fkey", SqlDbType.VarChar, sBacc_Pkey);
            myConexao.Carregar_Stored_Procedure(SP);
            Retorno = SP.Retorno_DataSet.Tables[0].Rows[0]["cnfi_sequ"].ToString();

            return Retorno;
        }
        #endregion
    }
}
