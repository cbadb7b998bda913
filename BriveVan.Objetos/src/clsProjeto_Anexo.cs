using System;
using System.Data;
using CALTARIX;
using static CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Web;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Data object for a file attached to a project. The attachment is identified by its path, file
    /// name and extension within that project.
    /// </summary>
    public class clsProjeto_Anexo : ClasseBase
    {
        #region Declaração Variáveis e Propriedades
        /// <summary>
        /// Chave primária da classe no banco de dados
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Chave do Projeto para Anexos
        /// </summary>
        private string myPrjan_proj_fkey = string.Empty;

        /// <summary>
        /// Projeto carregado do Anexo
        /// </summary>
        private clsProjeto myProjeto;

        /// <summary>
        /// Projeto do Anexo
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                // Same lazy load as the action's Projeto. It shares the connection when open;
                // otherwise it opens a separate connection and closes it after loading.
                if (myProjeto == null && !myPrjan_proj_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao,myConexao);
                        myProjeto.ID = myPrjan_proj_fkey;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myPrjan_proj_fkey;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                // A null value clears the key as well, so the getter returns null until a new
                // project is set.
                if (value != null)
                {
                    myPrjan_proj_fkey = myProjeto.ID;
                }
                else
                {
                    myPrjan_proj_fkey = string.Empty;
                }

            }
        }

        /// <summary>
        /// Caminho do Anexo
        /// </summary>
        public string Caminho { get; set; } = string.Empty;

        /// <summary>
        /// Nome do Arquivo
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;

        /// <summary>
        /// Extensão do Arquivo
        /// </summary>
        public string Extensao { get; set; } = string.Empty;

        /// <summary>
        /// Descrição do Anexo
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Observações do Anexo
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores e Destrutores
        /// <summary>
        /// Inicializa uma nova instância da classe BriveVan.Objetos.clsProjeto_Anexo => Passando uma Sessao
        /// </summary>
        public clsProjeto_Anexo(clsSessao objSessao)
            : base(objSessao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe BriveVan.Objetos.clsProjeto_Anexo => Passando valores para conexão
        /// </summary>
        public clsProjeto_Anexo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao,sString_Conexao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe BriveVan.Objetos.clsProjeto_Anexo => Passando uma conexão
        /// </summary>
        public clsProjeto_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao,objConexao) { }
        #endregion

        #region Carregar/Carregar_Campos
        /// <summary>
        /// Carrega os dados do Anexo utilizando a chave primária da classe a partir do banco de dados
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is refused before the call. A missing row returns false and leaves the
            // fields as they were.
            if (string.IsNullOrWhiteSpace(ID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure sp = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_ID");
            sp.Adicionar_Parametro("@prjan_id", SqlDbType.Int, ID, false);
            try
            { myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.DATASET); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(sp.Retorno_DataSet); }
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return ret;
        }

        /// <summary>
        /// Carrega os dados do Anexo utilizando carregar por caminho do arquivo, tendo como requisito o Caminho, Arquivo e Extensão
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            // All four fields take part in the lookup, so each one is required. A match fills
            // every field, ID included.
            if (myPrjan_proj_fkey.IsNullOrWhiteSpace())
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Projeto")); }

            if (string.IsNullOrWhiteSpace(Arquivo))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }

            if (string.IsNullOrWhiteSpace(Extensao))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Extensao")); }

            if (string.IsNullOrWhiteSpace(Caminho))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho")); }

            Stored_Procedure sp = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_Por_Caminho");
            sp.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey, false);
            sp.Adicionar_Parametro("@prjan_caminho", SqlDbType.VarChar, Caminho, false);
            sp.Adicionar_Parametro("@prjan_arquivo", SqlDbType.VarChar, Arquivo, false);
            sp.Adicionar_Parametro("@prjan_extensao", SqlDbType.VarChar, Extensao, false);
            try
            { myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.DATASET); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(sp.Retorno_DataSet); }
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return ret;
        }

        /// <summary>
        /// Preencher os campos da classe através do DataSet
        /// </summary>
        /// <param name="dsQry">DataSet com as informações da tabela selecionada</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            /* Controle de Carregamento da Classe */
            myCarregado = true;

            /* Mapeamento dos Campos */
            ID = dsQry.Tables[0].Rows[0]["prjan_id"].ToString();
            myPrjan_proj_fkey = dsQry.Tables[0].Rows[0]["prjan_proj_fkey"].ToString();
            // The cached project is dropped so the Projeto getter reloads from the key just read.
            myProjeto = null;
            Caminho = dsQry.Tables[0].Rows[0]["prjan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["prjan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["prjan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["prjan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prjan_observacoes"].ToString();
        }
        #endregion

        #region Inserir/Salvar/Excluir
        private void Salvar()
        {
            
        }

        /// <summary>
        /// Insere as informações do Projeto_Anexo
        /// </summary>
        public void Inserir()
        {
            // Only path and file name are required; extension, description and observations may be
            // stored empty.
            if (string.IsNullOrWhiteSpace(Caminho))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho")); }
            if (string.IsNullOrWhiteSpace(Arquivo))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }
            Stored_Procedure sp = new Stored_Procedure("sp_clsProjeto_Anexo_Inserir");
            sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            sp.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey, false);
            sp.Adicionar_Parametro("@prjan_caminho", SqlDbType.VarChar, Caminho, false);
            sp.Adicionar_Parametro("@prjan_arquivo", SqlDbType.VarChar, Arquivo, false);
            sp.Adicionar_Parametro("@prjan_extensao", SqlDbType.VarChar, Extensao, false);
            sp.Adicionar_Parametro("@prjan_descricao", SqlDbType.VarChar, Descricao, false);
            sp.Adicionar_Parametro("@prjan_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // ID and the loaded flag are set only after the procedure succeeds, so a failure
                // leaves the object unsaved.
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }

        }

        /// <summary>
        /// Excluir o Registro da Classe Carregada Atualmente no Objeto
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure sp = new Stored_Procedure("sp_clsProjeto_Anexo_Excluir");
            sp.Adicionar_Parametro("@prjan_id", SqlDbType.Int, ID, false);
            try
            { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }

        }
        #endregion

        #region Carregar_Itens_Anexos
        /// <summary>
        /// Retorna um DataTable com todos os Itens de Anexos da Classe Carregada
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            // The list is selected by project key alone, so only the project needs to be set on
            // this object, not the ID.
            Stored_Procedure sp = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_Todos");
            sp.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey, false);
            try
            { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.DATASET);
            return sp.Retorno_DataSet.Tables[0];
        }
        #endregion
    }
}
