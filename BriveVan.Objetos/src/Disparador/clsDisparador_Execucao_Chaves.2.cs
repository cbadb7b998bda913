/*
 * Links a table row, identified by table name and key, to one clsDisparador_Execucao. Inserir
 * sends the table name, the run ID and whichever key kinds are set to a stored procedure; Carregar
 * reads a record back by ID. The run object is loaded lazily from the kept run ID the first time
 * its property is read.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Disparador
{
    /// <summary>
    /// A record touched by a run: the table name plus one key, which may be int, GUID or text.
    /// </summary>
    public class clsDisparador_Execucao_Chaves : ClasseBase
    {
        public string ID { get => myID; set => myID = value; }
        private string myID = string.Empty;

        /// <summary>
        /// Loads the run only when none is cached and a run ID is stored. With the shared
        /// connection open, the load reuses it. Otherwise a separate connection is opened from the
        /// connection string and closed after loading.
        /// </summary>
        public clsDisparador_Execucao Disparador_Execucao
        {
            get
            {
                if (myDisparador_Execucao == null && !string.IsNullOrEmpty(myDisparador_Execucao_ID))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao);
                        myDisparador_Execucao.ID = myDisparador_Execucao_ID;
                        myDisparador_Execucao.Carregar();
                    }
                    else
                    {
                        myDisparador_Execucao = new clsDisparador_Execucao(mySessao, myConexao.String_Conexao);
                        myDisparador_Execucao.ID = myDisparador_Execucao_ID;
                        myDisparador_Execucao.Carregar();
                        myDisparador_Execucao.Conexao.Fechar();
                    }
                }
                return myDisparador_Execucao;
            }
            set
            {
                myDisparador_Execucao = value;
                // Unlike the contract ID in similar classes, this field becomes null when null is
                // assigned. The getter's IsNullOrEmpty check treats that the same as empty.
                myDisparador_Execucao_ID = myDisparador_Execucao?.ID;
            }
        }

        public string Tabela { get => myTabela; set => myTabela = value; }

        /// <summary>
        /// The run key, kept as text. Inserir sends it, and the lazy getter loads from it.
        /// </summary>
        private string myDisparador_Execucao_ID = string.Empty;
        private clsDisparador_Execucao myDisparador_Execucao = null;

        private string myTabela = string.Empty;

        /// <summary>
        /// int.MinValue, Guid.Empty and blank text each mean "no key of this kind", and Inserir
        /// sends NULL for them.
        /// </summary>
        public int Chave_Int { get; set; } = int.MinValue;

        public string Chave_String { get; set; } = string.Empty;

        public Guid Chave_Guid { get; set; } = Guid.Empty;

        public clsDisparador_Execucao_Chaves(clsSessao objSessao) : base(objSessao) { }
        public clsDisparador_Execucao_Chaves(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDisparador_Execucao_Chaves(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {
        }

        /// <summary>
        /// No field is validated before the call; the run ID and table name are sent as they stand.
        /// Each key kind is sent only when it differs from its "no key" value, otherwise as DBNull.
        /// Example: Chave_Int 15 with the other keys at their defaults sends 15, NULL and NULL.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsDisparador_Execucao_Chaves_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objSP.Adicionar_Parametro("@dechv_dsexc_id", SqlDbType.Int, myDisparador_Execucao_ID);
            objSP.Adicionar_Parametro("@dechv_tabela", SqlDbType.VarChar, this.myTabela);
            // These parameter names have no "@" prefix, unlike the rest of the call.
            if (Chave_Int != int.MinValue) objSP.Adicionar_Parametro("dechv_chave_int", SqlDbType.Int, this.Chave_Int);
            else objSP.Adicionar_Parametro("dechv_chave_int", SqlDbType.Int, DBNull.Value);
            if (Chave_Guid != Guid.Empty) objSP.Adicionar_Parametro("dechv_chave_guid", SqlDbType.UniqueIdentifier, this.Chave_Guid);
            else objSP.Adicionar_Parametro("dechv_chave_guid", SqlDbType.UniqueIdentifier, DBNull.Value);
            if (!string.IsNullOrWhiteSpace(Chave_String)) objSP.Adicionar_Parametro("dechv_chave_varchar", SqlDbType.VarChar, this.Chave_String);
            else objSP.Adicionar_Parametro("dechv_chave_varchar", SqlDbType.VarChar, DBNull.Value);

            try
            {
                // Database errors are translated and rethrown, and in that case neither ID nor
                // Carregado changes.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // The returned ID is used only when no ID was set before the insert.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns whether a row was found. A blank ID throws before any database call, and when no
        /// row comes back the fields keep their values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsDisparador_Execucao_Chaves_Carregar_ID");
            // Sent as Int, so the text ID must be numeric.
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed.
            bool bRet = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRet;
        }
        /// <summary>
        /// Only ID, run and table are loaded. Chave_Int, Chave_Guid and Chave_String keep their
        /// current values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["dechv_id"].ToString();
            // Clears the cached run, so the next read of Disparador_Execucao loads the run that
            // matches the new run ID.
            myDisparador_Execucao = null;
            myDisparador_Execucao_ID = dsQry.Tables[0].Rows[0]["dechv_dsexc_id"].ToString();
            myTabela = dsQry.Tables[0].Rows[0]["dechv_tabela"].ToString();
        }
    }
}
