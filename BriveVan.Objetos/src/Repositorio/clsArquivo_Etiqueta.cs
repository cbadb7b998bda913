using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;


namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Classe de associação entre arquivos e etiquetas
    /// </summary>
    public class clsArquivo_Etiqueta : ClasseBase
    {
        /// <summary>
        /// Both ids are kept as text, and empty means "not set". Inserir and Excluir reject blank
        /// ids and then Guid.Parse them, so an id that is not a GUID throws a FormatException
        /// there.
        /// </summary>
        private string myArqet_arqui_id = string.Empty;
        private string myArqet_etiq_id = string.Empty;

        private clsArquivo myArquivo;
        /// <summary>
        /// O arquivo ligado à etiqueta. Esta propriedade é carregada automaticamente através de <myArqet_arqui_id>. Se a propriedade <myArquivo> tiver algum valor, a propriedade <myArqet_arqui_id> será sempre atualizada automaticamente.
        /// </summary>
        public clsArquivo Arquivo
        {
            get
            {
                // The file is loaded only when nothing is cached and an id exists. With a blank id
                // the getter returns null without touching the database.
                if (myArquivo == null && !myArqet_arqui_id.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused. Otherwise the loaded object opens its
                    // own connection from the connection string, and that connection is closed
                    // once the data is read.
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
                        //Encerra a conexão interna do objeto criado
                        myArquivo.Conexao.Fechar();
                    }
                }
                return myArquivo;
            }
            set
            {
                // Assigning the object also sets the id, and assigning null clears the id. This
                // keeps Inserir, Excluir and the log writing the same file that the property
                // returns.
                myArquivo = value;
                if (value != null)
                    myArqet_arqui_id = myArquivo.ID;
                else
                    myArqet_arqui_id = string.Empty;
            }
        }

        /// <summary>
        /// Retorna a data e hora de criação/alteração.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        private clsEtiqueta myEtiqueta;
        /// <summary>
        /// A etiqueta ligada ao arquivo. Esta propriedade é carregada automaticamente através de <myArqet_etiq_id>. Se a propriedade <myEtiqueta> tiver algum valor, a propriedade <myArqet_etiq_id> será sempre atualizada automaticamente.
        /// </summary>
        public clsEtiqueta Etiqueta
        {
            get
            {
                // This is the same lazy load as Arquivo, keyed by the tag id.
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
                        myEtiqueta = new clsEtiqueta( mySessao, myConexao.String_Conexao);
                        myEtiqueta.ID = myArqet_etiq_id;
                        myEtiqueta.Carregar();
                        //Encerra a conexão interna do objeto criado
                        myEtiqueta.Conexao.Fechar();
                    }
                }
                return myEtiqueta;
            }
            set
            {
                // Assigning the object also sets the id, and null clears it.
                myEtiqueta = value;
                if (value != null)
                    myArqet_etiq_id = myEtiqueta.ID;
                else
                    myArqet_etiq_id = string.Empty;
            }
        }

        /// <summary>
        /// Propriedade utilizada para ordenação do arquivo baseado na etiqueta.
        /// </summary>
        public short Ordem { get; set; }

        /// <summary>
        /// Construtor.
        /// </summary>
        public clsArquivo_Etiqueta(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        { }
        /// <summary>
        /// Construtor.
        /// </summary>
        public clsArquivo_Etiqueta(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        /// <summary>
        /// Construtor.
        /// </summary>
        public clsArquivo_Etiqueta(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        
        private void Salvar()
        { }

        #region Métodos Públicos

        /// <summary>
        /// Método que insere uma relação entre arquivo e etiqueta.
        /// </summary>
        public void Inserir(bool bGerar_Log = true)
        {
            if (myArqet_arqui_id.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            if (myArqet_etiq_id.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Etiqueta"));

            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Inserir");

            sp.Adicionar_Parametro("@arqet_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_arqui_id));
            sp.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_etiq_id));
            sp.Adicionar_Parametro("@arqet_ordem", SqlDbType.SmallInt, Ordem);
            // The session id is sent as an Int. With no session or a blank session id, DBNull is
            // sent and the row has no session.
            if ((mySessao != null) && (!mySessao.ID.IsNullOrWhiteSpace()))
                sp.Adicionar_Parametro("@arqet_sessa_id", SqlDbType.Int, mySessao.ID);
            else
                sp.Adicionar_Parametro("@arqet_sessa_id", SqlDbType.Int, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // The relation counts as loaded only after the procedure succeeds.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            //Loga que a etiqueta foi adicionada
            if (bGerar_Log)
                _Gerar_Log(clsArquivo_Log.eLog_Tipo.Etiqueta_Atribuida);
        }

        /// <summary>
        /// Método que exclui uma relação entre a etiqueta e o arquivo.
        /// </summary>
        public void Excluir(bool bGerar_Log = true)
        {
            if (myArqet_arqui_id.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            if (myArqet_etiq_id.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Etiqueta"));

            //Loga que a etiqueta foi removida
            //Não é necessário gerar o log dentro do Try/Catch de exclusão, hj quando um log é gerado na tabela *_log, 
            //se retira o relacionamento da tabela *_etiqueta, na exclusão ele não irá mais achar este relacionamento.
            //Desta forma o log deverá ser criado antes da exclusão do registro
            if (bGerar_Log)
                _Gerar_Log(clsArquivo_Log.eLog_Tipo.Etiqueta_Removida);            

            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Excluir");

            sp.Adicionar_Parametro("@arqet_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_arqui_id));
            sp.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqet_etiq_id));

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// The log uses the same session and connection. Reading Arquivo and Etiqueta here can
        /// trigger their lazy loads.
        /// </summary>
        private void _Gerar_Log(clsArquivo_Log.eLog_Tipo oLog_Tipo)
        {
            clsArquivo_Log objLog = new clsArquivo_Log(mySessao, myConexao);
            objLog.Arquivo = Arquivo;
            objLog.Log_Tipo = oLog_Tipo;
            // A tag change is not tied to a file revision, so the "not applicable" marker is
            // stored.
            objLog.Revisao = clsArquivo_Log.cntRevisao_Nao_Aplicavel;

            // Observacoes records the tag name. If the tag cannot be resolved, it stays empty.
            if (Etiqueta != null)
                objLog.Observacoes = Etiqueta.Nome;

            objLog.Inserir();
        }
        #endregion

        #region Métodos Estáticos
        /// <summary>
        /// Método que carrega todas as etiquetas ligadas a um arquivo.
        /// </summary>
        public static DataSet Carregar_Por_Arquivo(ConexaoSqlClient objConexao, string sArquivo_ID, string sIdioma = "pt")
        {
            // Guid.Parse throws on a blank or malformed id. Errors from these static loaders are
            // not passed through Erros.Traduzir_Erro.
            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Carregar_Arquivo");
            sp.Adicionar_Parametro("@arqet_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(sArquivo_ID));
            // The language code is passed to the procedure and defaults to "pt".
            sp.Adicionar_Parametro("@idioma", SqlDbType.VarChar, sIdioma);
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }

        /// <summary>
        /// Método que carrega todas as etiquetas ligadas a um diretorio
        /// </summary>
        public static DataSet Carregar_Por_Diretorio(ConexaoSqlClient objConexao, string sDiretorio_ID, string sIdioma = "pt")
        {
            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Etiqueta_Carregar_Diretorio");
            sp.Adicionar_Parametro("@diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(sDiretorio_ID));
            sp.Adicionar_Parametro("@idioma", SqlDbType.VarChar, sIdioma);
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }
        /// <summary>
        /// Método que carrega todos os arquivos de um repositório de acordo com uma etiqueta.
        /// </summary>
        public static DataSet Carregar_Arquivos_Por_Etiqueta(ConexaoSqlClient objConexao,  string sEtiqueta_ID)
        {
            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Carregar_Por_Etiqueta");
            
            sp.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(sEtiqueta_ID));
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }
        public static DataSet Carregar_Arquivos_Por_Diretorio_e_Etiqueta(ConexaoSqlClient objConexao, string sCaminho_Logico, string sEtiqueta_ID)
        {
            Stored_Procedure sp = new Stored_Procedure("_sp_clsArquivo_Carregar_Por_Diretorio_e_Etiqueta");

            // This one filters by the directory's logical path instead of its id.
            sp.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, sCaminho_Logico);
            sp.Adicionar_Parametro("@arqet_etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(sEtiqueta_ID));
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }
        #endregion
    }
}
