/*
 * Maps a service contract stored in the database to an object: one of three lookups (by ID, by
 * licence ID or by customer key) runs a stored procedure, and the first returned row fills every
 * field through _Carregar_Campos, which then reloads the toll list with a second query keyed by
 * the loaded ID. The customer object is built lazily from the stored foreign key, and assigning a
 * customer rewrites that key. The class also writes a licence hash and a contact password. Contact
 * validation encrypts the typed password with a key derived from the contact ID and compares it
 * with the stored text.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    /// <summary>
    /// Inherits mySessao, myConexao and myCarregado from ClasseBase; every database call in this
    /// class goes through myConexao.
    /// </summary>
    public class clsCALTARIX_Admin_Contrato_Servico : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Numeric backing fields have no initializer, so they stay 0 until a load fills them.
        /// </summary>
        private decimal myValor_Hora;
        private decimal myDistancia_KM;
        private decimal myValor_KM;
        private decimal myValor_Contrato;
        private decimal myValor_Pedagio;
        private decimal myTempo_Minimo;
        private decimal myTempo_Deslocamento;
        private int myPeriodo_Renovacao;
        private clsCliente myCliente;
        /// <summary>
        /// Loads the customer lazily on first read and caches it until a new load or an assignment
        /// replaces it.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // Runs only when nothing is cached and a customer key is known. A cleared cache
                // with a non-empty key triggers a fresh database read.
                if (myCliente == null && myConts_cust_fkey != string.Empty)
                {
                    // An open shared connection is reused as is. Otherwise the customer gets its
                    // own connection from the connection string, which is closed right after
                    // loading so no extra connection stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myConts_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myConts_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                // Keeps the foreign key in step with the object. Assigning null leaves the key
                // null, and Carregar_Por_Cliente then rejects it as not filled.
                myConts_cust_fkey = myCliente?.ID;
            }
        }

        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myLicenca_ID = string.Empty;
        public string Licenca_ID
        {
            get { return myLicenca_ID; }
            set { myLicenca_ID = value; }
        }

        private string myLicenca = string.Empty;
        public string Licenca
        {
            get { return myLicenca; }
            set { myLicenca = value; }
        }

        private string myNumero = string.Empty;
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        /// <summary>
        /// DateTime.MinValue marks a date that has not been loaded or set.
        /// </summary>
        private DateTime myVigencia_Inicio = DateTime.MinValue;
        public DateTime Vigencia_Inicio
        {
            get { return myVigencia_Inicio; }
            set { myVigencia_Inicio = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue when the loaded row has an empty end date, so an open-ended
        /// contract reads as MinValue.
        /// </summary>
        private DateTime myVigencia_Fim = DateTime.MinValue;
        public DateTime Vigencia_Fim
        {
            get { return myVigencia_Fim; }
            set { myVigencia_Fim = value; }
        }

        public decimal Valor_Hora
        {
            get { return myValor_Hora; }
            set { myValor_Hora = value; }
        }

        public decimal Distancia_KM
        {
            get { return myDistancia_KM; }
            set { myDistancia_KM = value; }
        }

        public decimal Valor_KM
        {
            get { return myValor_KM; }
            set { myValor_KM = value; }
        }

        public decimal Valor_Contrato
        {
            get { return myValor_Contrato; }
            set { myValor_Contrato = value; }
        }

        public decimal Valor_Pedagio
        {
            get { return myValor_Pedagio; }
            set { myValor_Pedagio = value; }
        }

        public decimal Tempo_Minimo
        {
            get { return myTempo_Minimo; }
            set { myTempo_Minimo = value; }
        }

        public decimal Tempo_Deslocamento
        {
            get { return myTempo_Deslocamento; }
            set { myTempo_Deslocamento = value; }
        }

        public int Periodo_Renovacao
        {
            get { return myPeriodo_Renovacao; }
            set { myPeriodo_Renovacao = value; }
        }

        private DateTime myData_Ultimo_Reajuste = DateTime.MinValue;
        public DateTime Data_Ultimo_Reajuste
        {
            get { return myData_Ultimo_Reajuste; }
            set { myData_Ultimo_Reajuste = value; }
        }

        private string myObservacoes = string.Empty;
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        /// <summary>
        /// Customer foreign key. It is filled from the loaded row or by the Cliente setter, and it
        /// is the only input to Carregar_Por_Cliente.
        /// </summary>
        private string myConts_cust_fkey = string.Empty;
        /// <summary>
        /// The setter is private, so callers can only change the list's contents.
        /// _Carregar_Pedagios clears and refills it on every load.
        /// </summary>
        public List<clsPedagios> Pedagios { get; private set; } = new List<clsPedagios>();
        #endregion Propriedades

        #region Construtores
        public clsCALTARIX_Admin_Contrato_Servico(clsSessao objSessao) : base(objSessao) { }
        public clsCALTARIX_Admin_Contrato_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCALTARIX_Admin_Contrato_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Requires ID and throws a translated CampoNaoPreenchido exception when it is blank.
        /// Returns true only when the procedure returns at least one row. When no row comes back,
        /// every field keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            // Any failure of the call is rethrown through Erros.Traduzir_Erro, so callers always
            // see the translated error type.
            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed, because the result must not
            // depend on a disposed object.
            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Same flow as Carregar, keyed by Licenca_ID passed as VarChar. Only the first row is used
        /// if several contracts share the licence.
        /// </summary>
        public bool Carregar_Por_Licenca()
        {
            if (string.IsNullOrWhiteSpace(myLicenca_ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Licenca_ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_Por_Licenca");
            objSP.Adicionar_Parametro("@conts_licenca_id", SqlDbType.VarChar, myLicenca_ID, false);
            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Same flow, keyed by the customer foreign key passed as Char. When a customer has several
        /// contracts, only the first returned row is loaded.
        /// </summary>
        public bool Carregar_Por_Cliente()
        {
            if (string.IsNullOrWhiteSpace(myConts_cust_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_Por_Cliente");
            objSP.Adicionar_Parametro("@conts_cust_fkey", SqlDbType.Char, myConts_cust_fkey, false);
            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Reads only row 0. Each value goes through ToString before the Convert call, so parsing
        /// follows the current culture. Only the end date accepts an empty cell. An empty value in
        /// any other numeric or date column makes its Convert call throw a FormatException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["conts_id"].ToString();
            myLicenca_ID = dsQry.Tables[0].Rows[0]["conts_licenca_id"].ToString();
            myLicenca = dsQry.Tables[0].Rows[0]["conts_licenca"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["conts_numero"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["conts_descricao"].ToString();
            myVigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["conts_vigencia_inicio"].ToString());
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["conts_vigencia_fim"].ToString()))
            {
                myVigencia_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["conts_vigencia_fim"].ToString());
            }
            else
            {
                myVigencia_Fim = DateTime.MinValue;
            }
            myValor_Hora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_hora"].ToString());
            myDistancia_KM = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_distancia_km"].ToString());
            myValor_KM = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_km"].ToString());
            myValor_Contrato = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_contrato"].ToString());
            myValor_Pedagio = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_pedagio"].ToString());
            myTempo_Minimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_tempo_minimo"].ToString());
            myTempo_Deslocamento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_tempo_deslocamento"].ToString());
            // Parsed as Int16 and widened to int, so a stored value above 32767 throws
            // OverflowException here.
            myPeriodo_Renovacao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["conts_periodo_renovacao"].ToString());
            myData_Ultimo_Reajuste = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["conts_ultimo_reajuste"].ToString());
            myObservacoes = dsQry.Tables[0].Rows[0]["conts_observacoes"].ToString();
            myConts_cust_fkey = dsQry.Tables[0].Rows[0]["conts_cust_fkey"].ToString();
            // Drops the cached customer so the next Cliente read loads the customer that matches
            // the new key.
            myCliente = null;
            // Must run after myID has been assigned, because the toll query is keyed by the loaded
            // contract ID.
            _Carregar_Pedagios();
        }
        /// <summary>
        /// Unlike the public loaders, exceptions here are not translated, so a failing toll query
        /// surfaces as the raw error after the contract fields are already filled.
        /// </summary>
        private void _Carregar_Pedagios()
        {
            Pedagios.Clear();
            Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Carregar_Pedagios");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            foreach (DataRow dtrwReg in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedagios objPedagios = new clsPedagios();
                objPedagios.Descricao = dtrwReg["cpdgs_nome"].ToString();
                objPedagios.Valor = Convert.ToDecimal(dtrwReg["cpdgs_valor"]);
                Pedagios.Add(objPedagios);
            }
        }

        /// <summary>
        /// Stores the given byte array as the contract's licence hash. Only ID is checked; the
        /// array is passed through unchecked.
        /// </summary>
        public void Atualizar_Hash_Licenca(byte[] bytHash_Licenca)
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("clsCALTARIX_Admin_Contrato_Servico_Atualizar_Hash_Licenca");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID, false);
            objSP.Adicionar_Parametro("@hash", SqlDbType.VarBinary, bytHash_Licenca, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// The encryption key comes from the contact ID exactly as given. The stored text must
        /// match what Validar_Contato produces for the same password, or validation will fail.
        /// </summary>
        public void Atualizar_Senha_Contato(clsContato objContato, string sSenha)
        {
            Criptografia objCriptografia = new Criptografia(objContato.ID);
            Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Atualizar_Senha_Contato");
            objSP.Adicionar_Parametro("@ccusr_cont_id", SqlDbType.Int, objContato.ID, false);
            objSP.Adicionar_Parametro("@ccusr_senha", SqlDbType.VarChar, objCriptografia.Criptografar(sSenha, CipherMode.ECB), false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Both out values are always assigned. When no row exists for the contact, the method
        /// returns false, Acessos has every right false and sSenha_Cripto is empty.
        /// </summary>
        public bool Validar_Contato(clsContato objContato, string sSenha, out string sSenha_Cripto, out Direitos_Contato Acessos)
        {
            // Builds the key from the trimmed, upper-cased contact ID, so "ab1 " and "AB1" yield
            // the same key.
            Criptografia objCriptografia = new Criptografia(objContato.ID.Trim().ToUpper());
            Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Validar_Contato");
            objSP.Adicionar_Parametro("@ccusr_cont_id", SqlDbType.Int, objContato.ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Acessos = new Direitos_Contato();
                Acessos.Acesso_Financeiro = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_financeiro"]);
                Acessos.Acesso_Tarefas = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_tarefas"]);
                Acessos.Acesso_Dicionario = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_dicionario"]);
                Acessos.Acesso_TSQL = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_tsql"]);
                Acessos.Acesso_Teste_Email = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_teste_email"]);
                // The encrypted text is returned even when the comparison fails, so callers
                // receive it in both outcomes.
                sSenha_Cripto = objCriptografia.Criptografar(sSenha, CipherMode.ECB);
                // Ordinal string comparison with the stored column, so the encryption must be
                // deterministic for the same key and password.
                return (sSenha_Cripto == objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_senha"].ToString());
            }
            else
            {
                Acessos = new Direitos_Contato();
                sSenha_Cripto = string.Empty;
                return false;
            }
        }
        #endregion Métodos

        /// <summary>
        /// Access flags for a validated contact. A new instance has every flag false.
        /// </summary>
        public class Direitos_Contato
        {
            public bool Acesso_Financeiro { get; set; }
            public bool Acesso_Tarefas { get; set; }
            public bool Acesso_Dicionario { get; set; }
            public bool Acesso_TSQL { get; set; }
            public bool Acesso_Teste_Email { get; set; }
        }
    }

    /// <summary>
    /// One toll entry of a contract. Descricao starts empty and Valor starts at 0.
    /// </summary>
    public class clsPedagios
    {
        public decimal Valor { get; set; }
        public string Descricao { get; set; } = string.Empty;
    }
}
