/*
 * Keeps one price list record in step with the database through stored procedures. Salvar inserts
 * or updates the header and then writes ten extension slots inside one transaction. Carregar reads
 * the header and extension columns back from the first returned row, and three more methods add or
 * remove products on the list by its key. An ID of int.MinValue marks a list that has not been
 * inserted, and Carregar and the product methods refuse to run in that state. The branch is held
 * as a key string and is only turned into a clsFilial on the first read of Filial, while
 * connection, session and the loaded flag come from ClasseBase.
 */
using System;
using System.Data;
using EVRANO;
using System.Data.SqlClient;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsLista_Preco : ClasseBase
    {
        #region Constantes

        /// <summary>
        /// Number of slots in each extension column group (varchar, datetime, numeric, bit); Salvar
        /// and _Carregar_Campos both loop from 1 to this value, so it must match the columns the
        /// procedures use.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;

        #endregion

        #region Atributos internos

        /// <summary>
        /// Branch key as read from prolp_filial; empty means no branch, and Salvar then sends
        /// DBNull for it.
        /// </summary>
        private string myProlp_filial = string.Empty;
        /// <summary>
        /// Cached branch object, filled on the first read of Filial.
        /// </summary>
        private clsFilial myFilial = null;

        #endregion

        #region Propriedades

        /// <summary>
        /// int.MinValue means not yet inserted; Salvar picks the insert or update procedure by this
        /// value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public DateTime Vigencia_Inicio { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Only set by loading; DateTime.MinValue stands for a null prolp_data_vigencia_fim.
        /// </summary>
        public DateTime Vigencia_Fim { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// True while no end date was loaded, because a null end date is mapped to
        /// DateTime.MinValue.
        /// </summary>
        public bool Eh_Vigente
        {
            get => this.Vigencia_Fim == DateTime.MinValue;
        }
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        public string Filial_ID
        {
            get => myProlp_filial;
        }

        /// <summary>
        /// Loads the branch on first read when a key is set, and returns null when none is. If the
        /// shared connection is open the branch reuses it; otherwise the branch gets its own
        /// connection from the connection string, and that connection is closed right after
        /// loading.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myProlp_filial != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myProlp_filial;
                        myFilial.Carregar();
                    }
                    else {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myProlp_filial;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            // Setting the object rewrites the key too, so the next Salvar sends the new branch;
            // null clears both.
            set
            {
                myFilial = value;
                if (value != null)
                    myProlp_filial = myFilial.ID;
                else
                    myProlp_filial = string.Empty;
            }
        }

        #endregion

        #region Construtor

        public clsLista_Preco(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsLista_Preco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsLista_Preco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objSP;
            // Captured before saving because ID is overwritten with the returned key once the
            // insert runs.
            bool bNovo = (this.ID == int.MinValue);
            if (this.ID == int.MinValue) {
                objSP = new Stored_Procedure("sp_clsLista_Preco_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Only inserts send the current user as creator; updates leave the creation data
                // as stored.
                objSP.Adicionar_Parametro("@prolp_criacao_cuse_fkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            }
            else {
                objSP = new Stored_Procedure("sp_clsLista_Preco_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@prolp_id", SqlDbType.Int, this.ID, false);
            }
            objSP.Adicionar_Parametro("@prolp_codigo", SqlDbType.VarChar, this.Codigo, false);
            objSP.Adicionar_Parametro("@prolp_nome", SqlDbType.VarChar, this.Nome, false);
            objSP.Adicionar_Parametro("@prolp_data_vigencia_inicio", SqlDbType.DateTime, this.Vigencia_Inicio, false);
            // An empty or whitespace branch key is sent as DBNull rather than as an empty string.
            if (!myProlp_filial.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@prolp_filial", SqlDbType.VarChar, this.myProlp_filial, false);
            else
                objSP.Adicionar_Parametro("@prolp_filial", SqlDbType.VarChar, DBNull.Value, false);
            objSP.Adicionar_Parametro("@prolp_observacoes", SqlDbType.VarChar, this.Observacoes, false);

            try {
                myConexao.Transacao_Begin();
                this.myConexao.Executar_Stored_Procedure(objSP);
                // ID is still int.MinValue here only on the insert path, so the key is read from
                // the return parameter.
                if (ID == int.MinValue) {
                    ID = Convert.ToInt32(objSP.Retorno_Valor);
                }
                objSP = new Stored_Procedure("sp_clsLista_Preco_Salvar_Inserir_Extensao");
                objSP.Adicionar_Parametro("@lpext_prolp_id", SqlDbType.Int, this.ID, false);
                // Parameter names carry a two-digit slot number: i = 3 gives lpext_varchar_03 and
                // i = 10 gives lpext_varchar_10.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++) {
                    objSP.Adicionar_Parametro($"lpext_varchar_{i:00}", SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
                    // DateTime.MinValue in a slot means empty and is sent as DBNull.
                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        objSP.Adicionar_Parametro($"lpext_datetime_{i:00}", SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    else
                        objSP.Adicionar_Parametro($"lpext_datetime_{i:00}", SqlDbType.DateTime, DBNull.Value, false);
                    objSP.Adicionar_Parametro($"lpext_numeric_{i:00}", SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    objSP.Adicionar_Parametro($"lpext_bit_{i:00}", SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);
                }
                this.myConexao.Executar_Stored_Procedure(objSP);
                myConexao.Transacao_Commit(false);
            }
            catch (Exception objException) {
                myConexao.Transacao_Rollback();
                // The insert was rolled back, so the key it returned no longer exists.
                if (bNovo)
                    ID = int.MinValue;
                // Any failure in either call is rolled back and rethrown after translation, so no
                // partial save is left behind.
                throw Erros.Traduzir_Erro(objException);
            }

            // Reached only after the commit, so a failed save never marks the object as loaded.
            myCarregado = true;
        }

        /// <summary>
        /// Reads the list by ID and returns whether a row came back. When none does, the properties
        /// keep their current values. Throws a translated exception while ID is still int.MinValue.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsLista_Preco_Carregar_ID");
            objSP.Adicionar_Parametro("@prolp_id", SqlDbType.Int, this.ID, false);

            try {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.TABELAS);
            }
            catch (Exception objException) {
                throw Erros.Traduzir_Erro(objException);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the properties. Start date and creation
        /// date are converted directly, so a null in either would throw; the end date and the
        /// extension columns handle null explicitly.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prolp_id"]);
            this.Codigo = dsQry.Tables[0].Rows[0]["prolp_codigo"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["prolp_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["prolp_observacoes"].ToString();
            this.Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_vigencia_inicio"]);
            if (!dsQry.Tables[0].Rows[0]["prolp_data_vigencia_fim"].Equals(DBNull.Value))
                this.Vigencia_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_vigencia_fim"]);
            else
                this.Vigencia_Fim = DateTime.MinValue;
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_criacao"]);
            // Only the key is replaced; a clsFilial already cached in myFilial is left as it is.
            this.myProlp_filial = dsQry.Tables[0].Rows[0]["prolp_filial"].ToString();

            // A new extension object replaces the old one, so no slot keeps a value from before
            // the load.
            this.Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++) {
                // Text slots are trimmed of surrounding spaces; a null column gives an empty
                // string, since DBNull.ToString returns one.
                this.Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"lpext_varchar_{i:00}"].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][$"lpext_datetime_{i:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"lpext_datetime_{i:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                // Null numeric slots read as 0 and null bit slots as false, so an empty slot looks
                // the same as a stored 0 or false.
                if (!dsQry.Tables[0].Rows[0][$"lpext_numeric_{i:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDouble(dsQry.Tables[0].Rows[0][$"lpext_numeric_{i:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
                if (!dsQry.Tables[0].Rows[0][$"lpext_bit_{i:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"lpext_bit_{i:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Runs the procedure on this list's key and returns null when it completes. Errors from
        /// the call are rethrown unchanged rather than returned or translated. Throws a translated
        /// exception if ID is unset.
        /// </summary>
        public Exception Adicionar_Produtos_Faltantes()
        {
            if (ID == int.MinValue) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsLista_Preco_Adicionar_Produtos_Faltantes");
                objSP.Adicionar_Parametro("@prolp_id", SqlDbType.Int, this.ID, false);
                this.myConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Adds one product by the product's ID, with the same ID check, return value and error
        /// handling as Adicionar_Produtos_Faltantes; no transaction is opened, so the call stands
        /// on its own.
        /// </summary>
        public Exception Adicionar_Produto(clsProduto produto)
        {
            if (ID == int.MinValue) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsLista_Preco_Adicionar_Produto");
                objSP.Adicionar_Parametro("@prolp_id", SqlDbType.Int, this.ID, false);
                objSP.Adicionar_Parametro("@plpit_prod_fkey", SqlDbType.Char, produto.ID, false);
                this.myConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Removes one product from the list by the product's ID, with the same checks and error
        /// handling as Adicionar_Produto.
        /// </summary>
        public Exception Excluir_Produto(clsProduto produto)
        {
            if (ID == int.MinValue) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsLista_Preco_Excluir_Produto");
                objSP.Adicionar_Parametro("@prolp_id", SqlDbType.Int, this.ID, false);
                objSP.Adicionar_Parametro("@plpit_prod_fkey", SqlDbType.Char, produto.ID, false);
                this.myConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch {
                throw;
            }
        }

        #endregion

    }
}
