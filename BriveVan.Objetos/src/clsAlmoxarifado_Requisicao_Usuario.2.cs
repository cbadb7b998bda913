using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto para processamento dos usuários que podem requisitar e consumir os itens do almoxarifado.
    /// </summary>
    public class clsAlmoxarifado_Requisicao_Usuario : ClasseBase
    {
        /// <summary>
        /// Definição do almoxarifado a ser utilizado.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get { return myAlmoxarifado; }
            set { myAlmoxarifado = value; }
        }
        private clsAlmoxarifado myAlmoxarifado = null;

        /// <summary>
        /// Definição do usuário da requisição.
        /// </summary>
        public clsUsuario Usuario
        {
            get { return myUsuario_Requisicao; }
            set { myUsuario_Requisicao = value; }
        }
        private clsUsuario myUsuario_Requisicao = null;

        /// <summary>
        /// Esse usuário, que é o atual, aprova ou não a requisição?
        /// </summary>
        public Boolean Aprova
        {
            get { return myAprova; }
            set { myAprova = value; }
        }
        private Boolean myAprova = false;

        /// <summary>
        /// Esse usuário, que é o atual, consome ou não o item aprovado?
        /// </summary>
        public Boolean Consome
        {
            get { return myConsome; }
            set { myConsome = value; }
        }
        private Boolean myConsome = false;

        /// <summary>
        /// Construtor básico da classe. Carrega uma instância da classe e define sua sessão.
        /// </summary>
        /// <param name="objSessao">Sessão utilizada para executar métodos desse objeto.</param>
        public clsAlmoxarifado_Requisicao_Usuario(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor básico da classe com definição de string de conexão. Carrega uma instância da classe e define sua sessão.
        /// </summary>
        /// <param name="objSessao">Sessão utilizada para executar métodos desse objeto.</param>
        /// <param name="sString_Conexao">Conexão para execução dos procedimentos.</param>
        public clsAlmoxarifado_Requisicao_Usuario(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor básico da classe utilizando um ConexaoSqlClient específico.
        /// </summary>
        /// <param name="objSessao">Sessão utilizada para executar métodos desse objeto.</param>
        /// <param name="objConexao">Conexão para execução dos procedimentos.</param>
        public clsAlmoxarifado_Requisicao_Usuario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Salva os dados necessários do usuário no banco de dados.
        /// </summary>
        public void Salvar()
        {
            // Both keys are checked before the procedure is built, so a missing stock room or user
            // fails with a field-not-filled error rather than a null reference or a Guid.Parse
            // failure.
            _Validar_Chave();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Salvar");

            // Pkey is held as a string but sent as a uniqueidentifier; a non-empty value that is
            // not a valid Guid makes Guid.Parse throw a FormatException here, outside the try
            // block, so it is not passed through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@alrqu_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado.Pkey));
            objSP.Adicionar_Parametro("@alrqu_cuse_fkey", SqlDbType.Char, myUsuario_Requisicao.ID);
            // Aprova and Consome are both saved on every call; saving a pair with both false still
            // sends the row to the procedure rather than deleting it.
            objSP.Adicionar_Parametro("@alrqu_aprova", SqlDbType.Bit, myAprova);
            objSP.Adicionar_Parametro("@alrqu_consome", SqlDbType.Bit, myConsome);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Every database failure is rethrown through Erros.Traduzir_Erro, so callers see
                // the translated exception, not the raw SqlClient one.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Exclui os dados do usuário no banco de dados.
        /// </summary>
        public void Excluir()
        {
            // Only the stock room and user identify the row to delete; Aprova and Consome are not
            // sent.
            _Validar_Chave();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Excluir");

            objSP.Adicionar_Parametro("@alrqu_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado.Pkey));
            objSP.Adicionar_Parametro("@alrqu_cuse_fkey", SqlDbType.Char, myUsuario_Requisicao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Define se o almoxarifado atende ou não requisições de consumo.
        /// </summary>
        /// <param name="objConexao">Conexão para execução do procedimento.</param>
        /// <param name="objAlmoxarifado">Instância do almoxarifado a ser utilizado.</param>
        /// <param name="bAtende">Atende ou não?</param>
        public static void Definir_Atende_Requisicao(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado, Boolean bAtende)
        {
            // This flag belongs to the stock room itself, not to any user, which is why the method
            // is static and takes an explicit connection.
            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Definir_Atende_Requisicao");

            objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
            objSP.Adicionar_Parametro("@almx_requisicao_consumo", SqlDbType.Bit, bAtende);

            try
            {
                // Runs on the connection passed in, not on a session connection, so it can share a
                // transaction that the caller controls.
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Pega as requisições que o usuário não tem direito.
        /// </summary>
        /// <param name="objConexao">Conexão para execução do procedimento.</param>
        /// <param name="guidTAG">Se vier uma chave, serão trazidos apenas para aquela encomenda.</param>
        /// <param name="objUsuario">Sessão de usuário de onde está sendo requisitada a informação.</param>
        /// <param name="Direito">Tipo de direito a ser verificado.</param>
        public static DataTable Pegar_Requisicoes_Sem_Direito(ConexaoSqlClient objConexao, Guid guidTAG, clsUsuario objUsuario, eDireito Direito)
        {
            // Only the user is required; guidTAG is sent as is, and the parameter comment says a
            // key limits the result to that one order.
            if (objUsuario == null || String.IsNullOrWhiteSpace(objUsuario.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuário"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Pegar_Requisicoes_Sem_Direito");

            objSP.Adicionar_Parametro("@rqcsm_tag", SqlDbType.UniqueIdentifier, guidTAG);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            // The procedure expects a single letter: Aprova maps to "A" and every other value,
            // Consome included, maps to "C".
            objSP.Adicionar_Parametro("@direito", SqlDbType.Char, Direito == eDireito.Aprova ? "A" : "C");

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Only the first result set is returned; any further tables that the procedure
                // yields are dropped.
                return objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Tipo de direito que o usuário vai obter na requisição.
        /// </summary>
        public enum eDireito
        {
            /// <summary>
            /// The numeric values are not sent to the database; only the letter derived from them
            /// in Pegar_Requisicoes_Sem_Direito is.
            /// </summary>
            Aprova = 0,
            Consome = 1
        }

        /// <summary>
        /// Shared precondition of Salvar and Excluir: the stock room is checked first, so when both
        /// are missing the error names the stock room.
        /// </summary>
        private void _Validar_Chave()
        {
            if (myAlmoxarifado == null || String.IsNullOrWhiteSpace(myAlmoxarifado.Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));

            if (myUsuario_Requisicao == null || String.IsNullOrWhiteSpace(myUsuario_Requisicao.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuário"));
        }
    }
}
