/*
 * Links a file to a tag through one database row, identified by the pair of file ID and tag ID,
 * with an order value. Arquivo and Etiqueta hold only IDs until they are read, and then load the
 * related object on demand. Inserir and Excluir send those IDs to stored procedures and, unless
 * told not to, write an entry through clsArquivo_Log describing the change. The static Carregar_*
 * methods are separate queries: each takes a connection and returns the raw DataSet of its stored
 * procedure.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Classe para relacionar uma etiqueta com um arquivo dentro do diretório
    /// </summary>
    public class clsArquivo_Etiqueta : ClasseBase
    {
        /// <summary>
        /// Dados do arquivo
        /// </summary>
        public clsArquivo Arquivo
        {
            // Loads lazily, only when nothing is cached and an ID is known; with an empty ID it
            // returns null. If the shared connection is open, the file is loaded over it and the
            // connection is left as it is. Otherwise a separate connection is built from the
            // connection string, used for this one load and then closed, so reading the property
            // never leaves open a connection it opened itself.
            get
            {
                if (myArquivo == null && !myArqet_arqui_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao);
                        myArquivo.ID = myArqet_arqui_id;
                        myArquivo.Carregar();
                    }
                    else
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao.String_Conexao);
                        myArquivo.ID = myArqet_arqui_id;
                        myArquivo.Carregar();

                        myArquivo.Conexao.Fechar();
                    }
                }

                return myArquivo;
            }
            // Keeps the cached object and its ID in step. Assigning null clears the ID to empty,
            // so a later read returns null instead of reloading, and Inserir or Excluir will
            // reject the link.
            set
            {
                myArquivo = value;
                if (value != null) myArqet_arqui_id = myArquivo.ID; else myArqet_arqui_id = String.Empty;
            }
        }
        /// <summary>
        /// File ID kept as text. Inserir and Excluir parse it with Guid.Parse, so a non-empty value
        /// that is not a GUID throws FormatException before any database call, outside the
        /// translated try block.
        /// </summary>
        private string myArqet_arqui_id = string.Empty;
        private clsArquivo myArquivo = null;

        /// <summary>
        /// Dados da etiqueta
        /// </summary>
        public clsEtiqueta Etiqueta
        {
            // Same lazy load as Arquivo, for the tag: it uses the shared connection when that is
            // open, and otherwise a temporary connection that is closed after loading.
            get
            {
                if (myEtiqueta == null && !myArqet_etiq_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEtiqueta = new clsEtiqueta(mySessao, myConexao);
                        myEtiqueta.ID = myArqet_etiq_id;
                        myEtiqueta.Carregar();
                    }
                    else
                    {
                        myEtiqueta = new clsEtiqueta(mySessao, myConexao.String_Conexao);
                        myEtiqueta.ID = myArqet_etiq_id;
                        myEtiqueta.Carregar();

                        myEtiqueta.Conexao.Fechar();
                    }
                }

                return myEtiqueta;
            }
            set
            {
                myEtiqueta = value;
                if (value != null) myArqet_etiq_id = myEtiqueta.ID; else myArqet_etiq_id = String.Empty;
            }
        }
        /// <summary>
        /// Tag ID as text, filled by the Etiqueta setter and checked before every insert or delete.
        /// </summary>
        private string myArqet_etiq_id = string.Empty;
        private clsEtiqueta myEtiqueta = null;

        /// <summary>
        /// Ordem da etiqueta
        /// </summary>
        public Int16 Ordem { get; set; } = 0;

        /// <summary>
        /// Data do relacionamento
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        public clsArquivo_Etiqueta(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsArquivo_Etiqueta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsArquivo_Etiqueta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Inserir a etiqueta no diretório ou arquivo
        /// </summary>
        /// <param name="bGerar_Log">Parametro que define se deve gravar o log</param>
        public void Inserir(bool bGerar_Log = true)
        {
            // Both IDs are required. An empty or whitespace value for either one stops the call
            // with a translated "field not filled" error that names the missing side, before any
            // procedure is built.
            if (myArqet_arqui_id.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (myArqet_etiq_id.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Etiqueta"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Inserir");
            objProcedure.Adicionar_Parametro("@arqet_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_arqui_id));
            objProcedure.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_etiq_id));
            // Ordem is sent as smallint, which matches its Int16 type.
            objProcedure.Adicionar_Parametro("@arqet_ordem", SqlDbType.SmallInt, Ordem);
            // Without a session, or with a session whose ID is blank, the session parameter is
            // sent as database NULL.
            if (mySessao != null && !mySessao.ID.IsNullOrWhiteSpace()) objProcedure.Adicionar_Parametro("@arqet_sessa_id", SqlDbType.Int, mySessao.ID);
            else objProcedure.Adicionar_Parametro("@arqet_sessa_id", SqlDbType.Int, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
                // Marks the object as backed by a stored row only after the procedure returns
                // without error.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                // Any failure from the procedure is rethrown through Traduzir_Erro, so callers see
                // the translated error rather than the raw exception.
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The log entry is written only after a successful insert, because a failed call has
            // already thrown. _Gerar_Log reads Arquivo and Etiqueta, which may load them from the
            // database at this point.
            if (bGerar_Log) _Gerar_Log(clsArquivo_Log.eLog_Tipo.Etiqueta_Atribuida);
        }

        /// <summary>
        /// Excluir a etiqueta do diretório ou arquivo
        /// </summary>
        /// <param name="bGerar_Log">Parametro que define se deve gravar o log</param>
        public void Excluir(bool bGerar_Log = true)
        {
            if (myArqet_arqui_id.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (myArqet_etiq_id.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Etiqueta"));
            }

            // Here the log entry is written before the link is removed, so if the procedure then
            // fails, the entry remains. Passing false skips logging entirely.
            if (bGerar_Log) _Gerar_Log(clsArquivo_Log.eLog_Tipo.Etiqueta_Removida);

            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Excluir");
            objProcedure.Adicionar_Parametro("@arqet_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_arqui_id));
            objProcedure.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_etiq_id));

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Builds one log entry on this object's connection. The file comes from the Arquivo
        /// property, Revisao is -1 (the value of clsArquivo_Log.cntRevisao_Nao_Aplicavel), and the
        /// tag name goes into Observacoes only when Etiqueta resolves to an object.
        /// </summary>
        private void _Gerar_Log(clsArquivo_Log.eLog_Tipo oLog_Tipo)
        {
            clsArquivo_Log objLog = new clsArquivo_Log(mySessao, myConexao);
            objLog.Arquivo = Arquivo;
            objLog.Log_Tipo = oLog_Tipo;
            objLog.Revisao = -1;
            if (Etiqueta != null) objLog.Observacoes = Etiqueta.Nome;
            objLog.Inserir();
        }

        /// <summary>
        /// Carregar as etiquetas do arquivo
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sArquivo_ID"></param>
        /// <param name="sIdioma"></param>
        public static DataSet Carregar_Por_Arquivo(ConexaoSqlClient objConexao, string sArquivo_ID, string sIdioma = "pt")
        {
            // Sends the file ID as a Guid and a language code (default "pt") and returns the
            // procedure's DataSet unchanged. Nothing here is wrapped in try/catch, so database and
            // parse errors reach the caller untranslated.
            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Carregar_Arquivo");
            objProcedure.Adicionar_Parametro("@arqet_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(sArquivo_ID));
            objProcedure.Adicionar_Parametro("@idioma", SqlDbType.VarChar, sIdioma);
            objConexao.Carregar_Stored_Procedure(objProcedure);
            return objProcedure.Retorno_DataSet;
        }

        /// <summary>
        /// Carregar as etiquetas do diretório
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sDiretorio_ID"></param>
        /// <param name="sIdioma"></param>
        public static DataSet Carregar_Por_Diretorio(ConexaoSqlClient objConexao, string sDiretorio_ID, string sIdioma = "pt")
        {
            // Same pattern as Carregar_Por_Arquivo, keyed by directory ID instead of file ID.
            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Carregar_Diretorio");
            objProcedure.Adicionar_Parametro("@diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(sDiretorio_ID));
            objProcedure.Adicionar_Parametro("@idioma", SqlDbType.VarChar, sIdioma);
            objConexao.Carregar_Stored_Procedure(objProcedure);
            return objProcedure.Retorno_DataSet;
        }

        /// <summary>
        /// Carregar arquivos por etiqueta
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sEtiqueta_ID"></param>
        public static DataSet Carregar_Arquivos_Por_Etiqueta(ConexaoSqlClient objConexao, string sEtiqueta_ID)
        {
            // Reverse lookup that returns the files carrying the given tag; unlike the two methods
            // above, it sends no language parameter.
            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Carregar_Por_Etiqueta");
            objProcedure.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(sEtiqueta_ID));
            objConexao.Carregar_Stored_Procedure(objProcedure);
            return objProcedure.Retorno_DataSet;
        }

        /// <summary>
        /// Carregar arquivos por diretorio e etiqueta
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sCaminho_Logico"></param>
        /// <param name="sEtiqueta_ID"></param>
        public static DataSet Carregar_Arquivos_Por_Diretorio_e_Etiqueta(ConexaoSqlClient objConexao, string sCaminho_Logico, string sEtiqueta_ID)
        {
            // Identifies the directory by its logical path as text, not by ID, together with the
            // tag Guid.
            Stored_Procedure objProcedure = new Stored_Procedure("_sp_clsArquivo_Carregar_Por_Diretorio_e_Etiqueta");
            objProcedure.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, sCaminho_Logico);
            objProcedure.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(sEtiqueta_ID));
            objConexao.Carregar_Stored_Procedure(objProcedure);
            return objProcedure.Retorno_DataSet;
        }
    }
}
