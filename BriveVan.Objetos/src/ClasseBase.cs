using System;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe BASE. Usar para todas as classes.
    /// </summary>
    public abstract class ClasseBase
    {
        #region "Atributos da classe"
        /// <summary>
        /// Defnie se deve fechar a conexão com o banco Sql
        /// </summary>
        protected bool myFechar_Conexao = false;
        /// <summary>
        /// Usuario do banco Sql
        /// </summary>
        protected clsUsuario myUsuario = null;
        /// <summary>
        /// Sessão do banco Sql
        /// </summary>
        protected clsSessao mySessao = null;
        /// <summary>
        /// Conexão do banco Sql
        /// </summary>
        protected ConexaoSqlClient myConexao = null;
        /// <summary>
        /// Defini se obteve as informações do banco como a carga de um CLIENTE ou FORNECEDOR
        /// </summary>
        protected bool myCarregado = false;
        /// <summary>
        /// Defini se obteve as informações do banco como a carga de um CLIENTE ou FORNECEDOR
        /// </summary>
        public bool Carregado
        {
            get { return this.myCarregado; }
        }
        /// <summary>
        /// Cria a classe, coloca o usuario e a sessão à classe.
        /// </summary>
        /// <param name="objSessao">Sessão que quer ser usada.</param>
        public ClasseBase(clsSessao objSessao)
        {
            // Without a connection string or a connection, myConexao stays null. Conexao must be
            // set before any database call.
            this.myFechar_Conexao = false;

            // This if governs only the next statement. With a null session, myUsuario stays null
            // and no exception is raised here.
            if (myUsuario == null)

                this.myUsuario = objSessao?.Usuario; 

            this.mySessao = objSessao;
        }
        /// <summary>
        /// Cria a classe, coloca o usuario e a sessão à classe.
        /// </summary>
        /// <param name="objSessao">Sessão que quer ser usada.</param>
        /// <param name="sString_Conexao">Conexão com o banco Sql que será feita.</param>
        public ClasseBase(clsSessao objSessao, string sString_Conexao)
        {
            this.myConexao = new ConexaoSqlClient(sString_Conexao);
            // Only this constructor creates its own connection, so only in this case does the
            // finalizer close it.
            this.myFechar_Conexao = true;
            

            if (myUsuario == null)

                this.myUsuario = objSessao?.Usuario; 

            this.mySessao = objSessao;
        }
        /// <summary>
        /// Cria a classe, coloca o usuario e a sessão à classe.
        /// </summary>
        /// <param name="objSessao">Sessão que quer ser usada</param>
        /// <param name="objConexao">Conexão que quer ser usada na classe</param>
        public ClasseBase(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            this.myConexao = objConexao;
            // A connection passed in is shared with the caller, and this object's finalizer does
            // not close it.
            this.myFechar_Conexao = false;

            if (myUsuario == null)

                this.myUsuario = objSessao?.Usuario;

            this.mySessao = objSessao;
        }
        /// <summary>
        /// Destroi a classe e fecha a conexão com o banco.
        /// </summary>
        ~ClasseBase()
        {
            // Runs on the finalizer thread at a time chosen by the garbage collector. Exceptions
            // are swallowed because an exception escaping a finalizer ends the process.
            if (this.myFechar_Conexao)
            {
                try
                {
                    this.myConexao.Fechar();
                }
                catch (Exception){}
            }
        }
        /// <summary>
        /// Defini um parâmetro de Conexão sql diferente usado na classe
        /// </summary>
        public ConexaoSqlClient Conexao
        {
            get
            {
                return this.myConexao;
            }
            set
            {
                // Setting the same instance again does nothing, so the current connection stays
                // open.
                if (this.myConexao == value) 
                    return;

                //fechar a conexão da instância antiga.
                try
                {
                    // The previous connection is closed only when this object created it.
                    if (this.myFechar_Conexao)
                        this.myConexao?.Fechar();
                }
                catch (Exception) { }

                this.myConexao = null;
                this.myConexao = value;
                // The new connection is treated as borrowed, so the finalizer never closes it.
                this.myFechar_Conexao = false;
        }
        }
        /// <summary>
        /// Salvar as informações da classe: inserir ou atualizar.
        /// </summary>
        protected virtual void Salvar()
        {

        }
        /// <summary>
        /// Excluir as informações da classe no banco sql.
        /// </summary>
        protected virtual void Excluir()
        {

        }
        /// <summary>
        /// Carrega as informações da classe a partir do banco Sql.
        /// </summary>
        /// <returns>True - Conseguiu carregar/ False - Não carregou</returns>
        protected virtual bool Carregar()
        {
            // The classes shown here declare their own public Carregar, Salvar and Excluir without
            // override. Those hide these members, so a call through a ClasseBase reference runs
            // this body.
            return false;
        }

        /// <summary>
        /// Descarregar as informações da classe.
        /// </summary>
        public void Descarregar()
        {
            // Only the flag is cleared. The field values stay as they were.
            myCarregado = false;
        }

        /// <summary>
        /// Define as formas de carregar as informações de objetos a partir do banco sql.
        /// </summary>
        public enum eCarregar_Persistencia_Por
        {
            /// <summary>
            /// Carrega as informações do objeto a partir do código da empresa ID.
            /// </summary>
            ID,
            /// <summary>
            /// Carrega as informações do objeto a partir do código da empresa Codigo.
            /// </summary>
            Codigo,
            // Names the callers in 035/040 use for these values (ID loads by the primary key, Pkey).
            Pkey = ID, pkey = ID, Chave_Primaria = ID, byCodigo = Codigo, codigo = Codigo, Pela_Chave_Codigo = Codigo
        }
        #endregion

    }
        /// <summary>
    /// Classe BASE. Usar para todas as classes.
    /// </summary>
    public abstract class ClasseBaseConexao
    {
        #region "Atributos da classe"
        /// <summary>
        /// Defnie se deve fechar a conexão com o banco Sql
        /// </summary>
        protected bool myFechar_Conexao = false;
        /// <summary>
        /// Usuario do banco Sql
        /// </summary>
        protected clsUsuario myUsuario = null;
        /// <summary>
        /// Sessão do banco Sql
        /// </summary>
        protected clsSessao mySessao = null;
        /// <summary>
        /// Conexão do banco Sql
        /// </summary>
        protected ConexaoSqlClient myConexao = null;

        /// <summary>
        /// Cria a classe, coloca o usuario e a sessão à classe.
        /// </summary>
        /// <param name="objSessao">Sessão que quer ser usada.</param>
        public ClasseBaseConexao(clsSessao objSessao)
        {
            // Follows the same connection ownership rules as ClasseBase, but has no Carregado
            // flag.
            this.myFechar_Conexao = false;

            if (myUsuario == null)

                this.myUsuario = objSessao?.Usuario; 

            this.mySessao = objSessao;
        }
        /// <summary>
        /// Cria a classe, coloca o usuario e a sessão à classe.
        /// </summary>
        /// <param name="objSessao">Sessão que quer ser usada.</param>
        /// <param name="sString_Conexao">Conexão com o banco Sql que será feita.</param>
        public ClasseBaseConexao(clsSessao objSessao, string sString_Conexao)
        {
            this.myConexao = new ConexaoSqlClient(sString_Conexao);
            this.myFechar_Conexao = true;
            

            if (myUsuario == null)

                this.myUsuario = objSessao?.Usuario; 

            this.mySessao = objSessao;
        }
        /// <summary>
        /// Cria a classe, coloca o usuario e a sessão à classe.
        /// </summary>
        /// <param name="objSessao">Sessão que quer ser usada</param>
        /// <param name="objConexao">Conexão que quer ser usada na classe</param>
        public ClasseBaseConexao(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            this.myConexao = objConexao;
            this.myFechar_Conexao = false;

            if (myUsuario == null)

                this.myUsuario = objSessao?.Usuario;

            this.mySessao = objSessao;
        }
        /// <summary>
        /// Destroi a classe e fecha a conexão com o banco.
        /// </summary>
        ~ClasseBaseConexao()
        {
            if (this.myFechar_Conexao)
            {
                try
                {
                    myConexao.Fechar();
                }
                catch (Exception) {}
            }
        }
        /// <summary>
        /// Defini um parâmetro de Conexão sql diferente usado na classe
        /// </summary>
        public ConexaoSqlClient Conexao
        {
            get
            {
                return this.myConexao;
            }
            set
            {
                if (this.myConexao == value)
                    return;

                try
                {
                    // Only a connection this object created is closed. Any exception is ignored.
                    if (this.myFechar_Conexao)
                        myConexao.Fechar();
                }
                catch (Exception) { }
                
                this.myConexao = null;
                this.myConexao = value;
                this.myFechar_Conexao = false;
            }
        }
        #endregion
     
    }
}
