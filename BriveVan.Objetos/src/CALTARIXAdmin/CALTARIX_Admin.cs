/*
 * Loads a service contract's terms from SQL Server stored procedures and works with the contract's
 * contacts. A load method checks its key, runs the procedure on the shared connection and, if a
 * row comes back, fills every field from that row through _Carregar_Campos. _Carregar_Campos then
 * reloads the contract's toll list and clears the cached client so the client can be fetched
 * again. The contact methods encrypt a password with a Criptografia keyed by the contact's ID,
 * either to save it or to compare it with the stored value and return the contact's access rights.
 * clsDados_Atendimento and clsPedagios only carry values.
 */
using System;
using System.Collections.Generic;
using System.Data;

using EVRANO;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin {
    /// <summary>
    /// Dados de deslocamento do atendimento
    /// </summary>
    public class clsDados_Atendimento {
        /// <summary>
        /// Início do atendimento
        /// </summary>
        public DateTime Inicio { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Término do atendimento
        /// </summary>
        public DateTime Fim { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Tempo mínimo para o atendimento
        /// </summary>
        public double Tempo_Minimo { get; set; } = 0;
        /// <summary>
        /// Tempo de deslocamento até o cliente
        /// </summary>
        public double Tempo_Deslocamento { get; set; } = 0;
        /// <summary>
        /// Valor da Hora para Contrato
        /// </summary>
        public double Valor_Hora { get; set; } = 0;
        /// <summary>
        /// Distância em KM para o câlculo 
        /// </summary>
        public double Distancia_KM { get; set; } = 0;
        /// <summary>
        /// Valor do KM para contrato
        /// </summary>
        public double Valor_KM { get; set; } = 0;
        /// <summary>
        /// Contrutor
        /// </summary>
        public clsDados_Atendimento() {
        }
    }
    public class clsCALTARIX_Admin_Ocorrencia_Situacao : ClasseBase {
        //Variáveis/Propriedades
        #region Variáveis/Propriedades (clsCALTARIX_Admin_Ocorrencia_Situacao)
        public string ID {
            get { return myID; }
            set { myID = value; }
        }
        private string myID = string.Empty;
        #endregion
        //Construtores
        #region Construtores (clsCALTARIX_Admin_Ocorrencia_Situacao)
        public clsCALTARIX_Admin_Ocorrencia_Situacao(clsSessao objSessao) : base(objSessao) { }
        public clsCALTARIX_Admin_Ocorrencia_Situacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCALTARIX_Admin_Ocorrencia_Situacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        //Metodos
        #region Metodos (clsCALTARIX_Admin_Ocorrencia_Situacao)
        public bool Carregar() {

            return true;
        }
        #endregion
    }

    public class clsCALTARIX_Admin_Ocorrencia_Tipo : ClasseBase {
        //Variáveis/Propriedades
        #region Variáveis/Propriedades (clsCALTARIX_Admin_Ocorrencia_Tipo)
        public string ID {
            get { return myID; }
            set { myID = value; }
        }
        private string myID = string.Empty;
        #endregion
        //Construtores
        #region Construtores (clsCALTARIX_Admin_Ocorrencia_Tipo)
        public clsCALTARIX_Admin_Ocorrencia_Tipo(clsSessao objSessao) : base(objSessao) { }
        public clsCALTARIX_Admin_Ocorrencia_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCALTARIX_Admin_Ocorrencia_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        //Metodos
        #region Metodos (clsCALTARIX_Admin_Ocorrencia_Tipo)
        public bool Carregar() {

            return true;
        }
        #endregion
    }

    /// <summary>
    /// Holds one service contract's terms: validity dates, hourly and per-km rates, contract and
    /// toll values, minimum and travel times, renewal period and last adjustment. Call one of the
    /// three load methods before reading these fields, or they keep their defaults.
    /// </summary>
    public class clsCALTARIX_Admin_Contrato_Servico : ClasseBase {
        //Variáveis/Propriedades
        #region Variáveis/Propriedades (clsCALTARIX_Admin_Contrato_Servico)
        public clsCliente Cliente {
            // Loads the client lazily on first access, using the stored client key, and caches it
            // in myCliente until a load or the setter replaces it.
            get {
                if (myCliente == null && myConts_cust_fkey != string.Empty) {
                    // With the connection open, the client shares it. Otherwise the client gets
                    // its own connection from the same connection string and closes it right after
                    // loading, so this object's connection is left as it was.
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myConts_cust_fkey;
                        myCliente.Carregar();
                    }
                    else {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myConts_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // Keeps the key in step with the assigned client. A client with ID "C01" sets the key
            // to "C01", and assigning null sets the key to null.
            set {
                myCliente = value;
                myConts_cust_fkey = myCliente?.ID;
            }
        }
        public string ID {
            get { return myID; }
            set { myID = value; }
        }
        public string Licenca_ID {
            get { return myLicenca_ID; }
            set { myLicenca_ID = value; }
        }
        public string Licenca {
            get { return myLicenca; }
            set { myLicenca = value; }
        }
        public string Numero {
            get { return myNumero; }
            set { myNumero = value; }
        }
        public string Descricao {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        public DateTime Vigencia_Inicio {
            get { return myVigencia_Inicio; }
            set { myVigencia_Inicio = value; }
        }
        public DateTime Vigencia_Fim {
            get { return myVigencia_Fim; }
            set { myVigencia_Fim = value; }
        }
        public double Valor_Hora {
            get { return myValor_Hora; }
            set { myValor_Hora = value; }
        }
        public double Distancia_KM {
            get { return myDistancia_KM; }
            set { myDistancia_KM = value; }
        }
        public double Valor_KM {
            get { return myValor_KM; }
            set { myValor_KM = value; }
        }
        public double Valor_Contrato {
            get { return myValor_Contrato; }
            set { myValor_Contrato = value; }
        }
        public double Valor_Pedagio {
            get { return myValor_Pedagio; }
            set { myValor_Pedagio = value; }
        }
        public double Tempo_Minimo {
            get { return myTempo_Minimo; }
            set { myTempo_Minimo = value; }
        }
        public double Tempo_Deslocamento {
            get { return myTempo_Deslocamento; }
            set { myTempo_Deslocamento = value; }
        }
        public int Periodo_Renovacao {
            get { return myPeriodo_Renovacao; }
            set { myPeriodo_Renovacao = value; }
        }
        public DateTime Data_Ultimo_Reajuste {
            get { return myData_Ultimo_Reajuste; }
            set { myData_Ultimo_Reajuste = value; }
        }
        public string Observacoes {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }
        private string myID = string.Empty;
        private string myLicenca_ID = string.Empty;
        private string myLicenca = string.Empty;
        private string myNumero = string.Empty;
        private string myDescricao = string.Empty;
        private DateTime myVigencia_Inicio = DateTime.MinValue;
        private DateTime myVigencia_Fim = DateTime.MinValue;
        private double myValor_Hora = 0;
        private double myDistancia_KM = 0;
        private double myValor_KM = 0;
        private double myValor_Contrato = 0;
        private double myValor_Pedagio = 0;
        private double myTempo_Minimo = 0;
        private double myTempo_Deslocamento = 0;
        private int myPeriodo_Renovacao = 0;
        private DateTime myData_Ultimo_Reajuste = DateTime.MinValue;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Client key read from conts_cust_fkey or set through Cliente. Carregar_Por_Cliente
        /// searches by it.
        /// </summary>
        private string myConts_cust_fkey = string.Empty;
        /// <summary>
        /// Cache for the Cliente getter. _Carregar_Campos resets it to null so a new key is loaded
        /// on the next access.
        /// </summary>
        private clsCliente myCliente = null;
        /// <summary>
        /// Lista de pedágios disponíveis em Contrato
        /// </summary>
        public List<clsPedagios> Pedagios { get; private set; } = new List<clsPedagios>();
        /// <summary>
        /// Access flags returned by Validar_Contato. Every flag starts false, and that is also what
        /// a contact with no row gets.
        /// </summary>
        public class Direitos_Contato {
            public bool Acesso_Financeiro { get; set; } = false;
            public bool Acesso_Tarefas { get; set; } = false;
            public bool Acesso_Dicionario { get; set; } = false;
            public bool Acesso_TSQL { get; set; } = false;
            public bool Acesso_Teste_Email { get; set; } = false;
        }
        #endregion
        //Construtores
        #region Construtores (clsCALTARIX_Admin_Contrato_Servico)
        public clsCALTARIX_Admin_Contrato_Servico(clsSessao objSessao) : base(objSessao) { }
        public clsCALTARIX_Admin_Contrato_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCALTARIX_Admin_Contrato_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        //Metodos
        #region Metodos (clsCALTARIX_Admin_Contrato_Servico)
        public bool Carregar() {
            //Validações
            if (string.IsNullOrWhiteSpace(myID)) {
                // The translated exception is thrown before any database work whenever ID is empty
                // or only whitespace.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            bool bCarregado;
            try {
                // Any failure while running the procedure is rethrown after going through
                // Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            // An empty first table leaves every field as it was, so a failed lookup does not clear
            // an earlier load.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The return value only tells whether a row was found. The caller must check it, since
            // no exception signals a missing contract.
            bCarregado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset is disposed only after its values have been copied into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bCarregado;
        }
        /// <summary>
        /// Same flow as Carregar, but looks the contract up by Licenca_ID and throws if that is
        /// blank.
        /// </summary>
        public bool Carregar_Por_Licenca() {
            //Validações
            if (string.IsNullOrWhiteSpace(myLicenca_ID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Licenca_ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_Por_Licenca");
            objSP.Adicionar_Parametro("@conts_licenca_id", SqlDbType.VarChar, myLicenca_ID);
            bool bCarregado;
            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bCarregado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bCarregado;
        }
        public bool Carregar_Por_Cliente() {
            //Validações
            if (string.IsNullOrWhiteSpace(myConts_cust_fkey)) {
                // Needs the client key, set either by a previous load or by assigning Cliente.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Carregar_Por_Cliente");
            // Same flow as Carregar, but searches by the client key bound as Char.
            objSP.Adicionar_Parametro("@conts_cust_fkey", SqlDbType.Char, myConts_cust_fkey);
            bool bCarregado;
            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bCarregado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bCarregado;
        }
        /// <summary>
        /// Reads only the first row of the first table, so any further rows are ignored. Every load
        /// method calls it, and always after checking that a row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            // Marks the object as loaded through the base-class field.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["conts_id"].ToString();
            myLicenca_ID = dsQry.Tables[0].Rows[0]["conts_licenca_id"].ToString();
            myLicenca = dsQry.Tables[0].Rows[0]["conts_licenca"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["conts_numero"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["conts_descricao"].ToString();
            // Values are turned into text and then parsed, so a database null arrives as an empty
            // string and makes Convert throw FormatException. Every converted column except
            // conts_vigencia_fim must therefore be non-null.
            myVigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["conts_vigencia_inicio"].ToString());
            // conts_vigencia_fim is the one date allowed to be null. A null gives an empty string,
            // which is stored as DateTime.MinValue, meaning no end date.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["conts_vigencia_fim"].ToString())) myVigencia_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["conts_vigencia_fim"].ToString());
            else myVigencia_Fim = DateTime.MinValue;
            // The text is parsed with the current culture, so the text format and the culture must
            // agree on the decimal separator.
            myValor_Hora = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_hora"].ToString());
            myDistancia_KM = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_distancia_km"].ToString());
            myValor_KM = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_km"].ToString());
            myValor_Contrato = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_contrato"].ToString());
            myValor_Pedagio = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_pedagio"].ToString());
            myTempo_Minimo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_tempo_minimo"].ToString());
            myTempo_Deslocamento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_tempo_deslocamento"].ToString());
            // Parsed as Int16, so a renewal period outside -32768 to 32767 throws
            // OverflowException, even though the field is an int.
            myPeriodo_Renovacao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["conts_periodo_renovacao"].ToString());
            myData_Ultimo_Reajuste = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["conts_ultimo_reajuste"].ToString());
            myObservacoes = dsQry.Tables[0].Rows[0]["conts_observacoes"].ToString();
            myConts_cust_fkey = dsQry.Tables[0].Rows[0]["conts_cust_fkey"].ToString();
            // Clears the cached client so the Cliente getter loads the client that matches the key
            // just read.
            myCliente = null;
            // Must run after myID is set, because the toll query uses it.
            _Carregar_Pedagios();
        }
        /// <summary>
        /// Replaces the contents of Pedagios with the tolls linked to the current contract ID,
        /// using the same connection as the load.
        /// </summary>
        private void _Carregar_Pedagios() {
            Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Carregar_Pedagios");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID);
            // Exceptions thrown here come straight from the connection and are not passed through
            // Erros.Traduzir_Erro.
            myConexao.Carregar_Stored_Procedure(objSP);
            // The list is cleared before filling, so reloading does not add duplicate entries. The
            // list instance itself stays the same.
            Pedagios.Clear();
            foreach (DataRow drwPedagios in objSP.Retorno_DataSet.Tables[0].Rows) {
                clsPedagios objPedagios = new clsPedagios();
                objPedagios.Descricao = drwPedagios["cpdgs_nome"].ToString();
                // The raw value is converted directly rather than through its text, so numeric
                // columns are not parsed as strings.
                objPedagios.Valor = Convert.ToDouble(drwPedagios["cpdgs_valor"]);
                Pedagios.Add(objPedagios);
            }
        }
        /// <summary>
        /// Stores the given license hash bytes for this contract. Throws before touching the
        /// database if ID is blank.
        /// </summary>
        public void Atualizar_Hash_Licenca(byte[] bytHash_Licenca) {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("clsCALTARIX_Admin_Contrato_Servico_Atualizar_Hash_Licenca");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@hash", SqlDbType.VarBinary, bytHash_Licenca);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Saves a new password for the contact in encrypted form only. The encryption is keyed by
        /// the contact's ID exactly as given.
        /// </summary>
        public void Atualizar_Senha_Contato(clsContato objContato, string sSenha) {
            Criptografia objCrip = new Criptografia(objContato.ID);
            Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Atualizar_Senha_Contato");
            objSP.Adicionar_Parametro("@ccusr_cont_id", SqlDbType.Int, objContato.ID);
            objSP.Adicionar_Parametro("@ccusr_senha", SqlDbType.VarChar, objCrip.Criptografar(sSenha));
            myConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Both out parameters are always set. With no row for the contact, it returns false, empty
        /// rights and an empty encrypted string. With a row, the rights are filled from that row
        /// whatever the result of the password check.
        /// </summary>
        public bool Validar_Contato(clsContato objContato, string sSenha, out string sSenha_Cripto, out Direitos_Contato Acessos) {
            // The encryption key is the contact ID trimmed and upper-cased, and it has to produce
            // the same ciphertext that was stored for this contact.
            Criptografia objCrip = new Criptografia(objContato.ID.Trim().ToUpper());
            Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Contrato_Servico_Validar_Contato");
            objSP.Adicionar_Parametro("@ccusr_cont_id", SqlDbType.Int, objContato.ID);
            myConexao.Carregar_Stored_Procedure(objSP);
            // Only the first row is read. Its boolean columns are converted directly with
            // Convert.ToBoolean.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                Acessos = new Direitos_Contato();
                Acessos.Acesso_Financeiro = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_financeiro"]);
                Acessos.Acesso_Tarefas = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_tarefas"]);
                Acessos.Acesso_Dicionario = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_dicionario"]);
                Acessos.Acesso_TSQL = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_tsql"]);
                Acessos.Acesso_Teste_Email = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_acesso_teste_email"]);
                // The encrypted form is returned even when it does not match, so the caller gets
                // it either way.
                sSenha_Cripto = objCrip.Criptografar(sSenha);
                // An exact, case-sensitive string comparison between the freshly encrypted input
                // and the stored ccusr_senha text.
                if (sSenha_Cripto == objSP.Retorno_DataSet.Tables[0].Rows[0]["ccusr_senha"].ToString())
                    return true;
                else
                    return false;
            }
            else {
                // No contact row: the rights object keeps all flags false and no encryption is
                // done.
                Acessos = new Direitos_Contato();
                sSenha_Cripto = string.Empty;
                return false;
            }
        }
        #endregion
    }

    /// <summary>
    /// One toll entry of a contract, filled by _Carregar_Pedagios from cpdgs_nome and cpdgs_valor.
    /// </summary>
    public class clsPedagios {
        public string Descricao { get; set; } = string.Empty;
        public double Valor { get; set; } = 0;
    }
}
