/*
 * Records and reads events about a file (upload, download, deletion, tag added or removed) as rows
 * handled by stored procedures. A new entry is built by setting Arquivo, Log_Tipo, Revisao and
 * Observacoes and then calling Inserir. An existing entry is read by setting ID and calling
 * Carregar, which fills the fields through _Carregar_Campos. The row holds only the IDs of the
 * file and of the creating session, and the Arquivo and Sessao properties load those objects on
 * first read.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Classe utilizada para efetuar o log do arquivo
    /// </summary>
    public class clsArquivo_Log : ClasseBase
    {
        /// <summary>
        /// Constante que define que a revisão que não se aplica (-1)
        /// </summary>
        public const int cntRevisao_Nao_Aplicavel = -1;

        /// <summary>
        /// Identificador único do log
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Arquivo sendo logado
        /// </summary>
        public clsArquivo Arquivo
        {
            // Loads the file on first read when an ID is known. It reuses the shared connection if
            // that is open, and otherwise opens and closes a separate one. After Carregar, the ID
            // used here comes from the loaded row.
            get
            {
                if (myArquivo==null && !myArqui_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                    }
                    else
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao.String_Conexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();

                        myArquivo.Conexao.Fechar();
                    }
                }

                return myArquivo;
            }
            // Setting null clears the ID, which makes Inserir reject the entry.
            set
            {
                myArquivo = value;
                if (value != null) myArqui_id = myArquivo.ID; else myArqui_id = String.Empty;
            }
        }
        private string myArqui_id = string.Empty;
        private clsArquivo myArquivo = null;

        /// <summary>
        /// Tipo de log
        /// </summary>
        public eLog_Tipo Log_Tipo { get; set; } = eLog_Tipo.Desconhecido;

        /// <summary>
        /// Observações do log
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Revisão da alteração
        /// </summary>
        public int Revisao { get; set; } = cntRevisao_Nao_Aplicavel;

        /// <summary>
        /// Sessão que criou o acesso (se existir)
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;

        /// <summary>
        /// Sessão que criou o acesso (se existir)
        /// </summary>
        public clsSessao Sessao
        {
            // Read-only: the creating session is known only from a loaded row, through
            // Sessao_Criacao_ID. It is loaded lazily with the same open-connection check as
            // Arquivo, and it returns null when no session ID was stored.
            get
            {
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();

                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Enum que define os tipos de log
        /// </summary>
        public enum eLog_Tipo
        {
            /// <summary>
            /// Tipo de log desconhecido
            /// </summary>
            Desconhecido = -1,
            /// <summary>
            /// Upload feito
            /// </summary>
            Upload = 0,
            /// <summary>
            /// Download feito
            /// </summary>
            Download = 1,
            /// <summary>
            /// Exclusão do arquivo
            /// </summary>
            Exclusao = 2,
            /// <summary>
            /// Atribuído uma etiqueta ao arquivo
            /// </summary>
            Etiqueta_Atribuida = 3,
            /// <summary>
            /// Removida uma etiqueta do arquivo
            /// </summary>
            Etiqueta_Removida = 4
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public clsArquivo_Log(clsSessao objSessao) : base(objSessao)
        {
            
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public clsArquivo_Log(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public clsArquivo_Log(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Salvar
        /// </summary>
        private void Salvar()
        {
        }

        /// <summary>
        /// Inserir o log
        /// </summary>
        public void Inserir()
        {
            // The file ID is the only field checked. Type, revision and observations go out with
            // whatever values they hold, including their defaults when the caller has not set
            // them.
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Log_Inserir");
            objProcedure.Adicionar_Parametro("@arqlg_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArquivo.ID));
            objProcedure.Adicionar_Parametro("@arqlg_revisao", SqlDbType.Int, Revisao);
            // Without a session, or with a blank session ID, the session column is sent as
            // database NULL.
            if (mySessao!=null && !mySessao.ID.IsNullOrWhiteSpace()) objProcedure.Adicionar_Parametro("@arqlg_sessa_id", SqlDbType.Int, mySessao.ID);
            else objProcedure.Adicionar_Parametro("@arqlg_sessa_id", SqlDbType.Int, DBNull.Value);
            // The enum is sent as its integer value, and _Carregar_Campos casts the stored number
            // back the same way, so the numbers assigned in eLog_Tipo must stay stable for old
            // rows to read correctly.
            objProcedure.Adicionar_Parametro("@arqlg_tipo", SqlDbType.TinyInt, (int)Log_Tipo);
            objProcedure.Adicionar_Parametro("@arqlg_observacoes", SqlDbType.VarChar, Observacoes);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                // Procedure failures are rethrown through Traduzir_Erro, as in the other database
                // calls.
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Nunca implementado
        /// </summary>
        private void Excluir()
        {
            
        }

        /// <summary>
        /// Carregar log
        /// </summary>
        public bool Carregar()
        {
            // A blank ID stops the load with a translated "field not filled" error before any
            // query runs.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Log_Carregar");
            objProcedure.Adicionar_Parametro("@arqlg_id", SqlDbType.Int, ID);

            try
            {
                // Asks explicitly for a DataSet result, since the fields are read from its first
                // table.
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Fields are filled only when a row came back. With no row, the object keeps its
            // current values and the method returns false.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed, so nothing from that DataSet
            // is used after this point.
            objProcedure.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Carregar campos do dataset
        /// </summary>
        /// <param name="dsQry"></param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table and marks the object as loaded.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["arqlg_id"].ToString();
            Revisao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqlg_revisao"]);
            // The stored number is cast directly to eLog_Tipo; a number outside the enum is kept
            // as it is and not mapped to Desconhecido.
            Log_Tipo = (eLog_Tipo) Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqlg_tipo"]);
            Observacoes = dsQry.Tables[0].Rows[0]["arqlg_observacoes"].ToString();
            
            myArqui_id = dsQry.Tables[0].Rows[0]["arqlg_arqui_id"].ToString();
            // Clears the cached file after its ID is replaced, so the next read of Arquivo loads
            // the file for this row instead of returning one cached earlier.
            myArquivo = null;

            // A NULL session column becomes an empty string through DBNull's ToString, which
            // leaves Sessao returning null. The cached session is cleared for the same reason as
            // the file.
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["arqlg_sessa_id"].ToString();
            mySessao_Criacao = null;
        }
    }
}
