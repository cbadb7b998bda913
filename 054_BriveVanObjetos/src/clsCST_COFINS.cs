using System;
using CALTARIX.Exceptions;
using EVRANO;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto representando CSTs do Cofins.
    /// </summary>
    public class clsCST_COFINS : ClasseBase
    {
        /// <summary>
        /// The ID is a text code sent as VarChar, not a GUID.
        /// </summary>
        private string myID = String.Empty;
        private string myDescricao = String.Empty;
        /// <summary>
        /// One flag covers both credit and debit. Which one it means depends on CST_de_Entrada and
        /// CST_de_Saida, which are loaded separately and not checked against each other.
        /// </summary>
        private bool myGera_Credito_Debito = false;
        private bool myCST_de_Entrada = false;
        private bool myCST_de_Saida = false;


        /// <summary>
        /// ID do CST
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Descrição do CST
        /// </summary>
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        /// <summary>
        /// Informa se o CST gera Crédito de Cofins (provavelmente só faz sentido quando for de entrada) ou Débito de Cofins (provavelmente só faz sentido quando for de saída).
        /// </summary>
        public bool Gera_Credito_Debito
        {
            get { return myGera_Credito_Debito; }
            set { myGera_Credito_Debito = value; }
        }

        /// <summary>
        /// CST Cofins de Entrada
        /// </summary>
        public bool CST_de_Entrada
        {
            get { return myCST_de_Entrada; }
            set { myCST_de_Entrada = value; }
        }

        /// <summary>
        /// CST Cofins de Saída
        /// </summary>
        public bool CST_de_Saida
        {
            get { return myCST_de_Saida; }
            set { myCST_de_Saida = value; }
        }

        #region Inicializações
        /// <summary>
        /// Instancia um objeto que representa um CST de Cofins
        /// </summary>
        /// <param name="objSessao">Sessão do usuário sistema. Necessária para validações de acesso.</param>
        public clsCST_COFINS(clsSessao objSessao)
            : base(objSessao)
        {
            
        }
        /// <summary>
        /// Instancia um objeto que representa um CST de Cofins
        /// </summary>
        /// <param name="objSessao">Sessão do usuário sistema. Necessária para validações de acesso.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados que terá que ter as tabelas do TELs IMP NFe.</param>
        public clsCST_COFINS(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            
        }
        /// <summary>
        ///  Instancia um objeto que representa um CST de Cofins
        /// </summary>
        /// <param name="objSessao">Sessão do usuário sistema. Necessária para validações de acesso.</param>
        /// <param name="objConexao">Objeto ConexaoSqlClient com a conexão que terá que ter as tabelas do TELs IMP NFe.</param>
        public clsCST_COFINS(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }
        #endregion Inicializações

        /// <summary>
        /// Salva o CST de Cofins NTA
        /// </summary>
        public void Salvar()
        {
            
        }

        /// <summary>
        /// Carrega o CST de Cofins com o ID que estiver na propriedade ID.
        /// </summary>
        /// <returns>true caso tenha encontrado o CST no banco de dados. False caso não seja encontrado.</returns>
        public Boolean Carregar()
        {
            // The procedure object is created first, but the ID check below throws before any
            // database call.
            Stored_Procedure spCST_COFINS = new Stored_Procedure("sp_EVRANO_clsCST_COFINS_Carregar_ID");

            // ID must not be null, because Trim is called on it. Whitespace-only counts as empty
            // and throws CampoNaoPreenchido.
            if (myID.Trim() == String.Empty)
            {
                CALTARIX.Exceptions.CampoNaoPreenchido_Exception exCNP = new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (COFINS)");
                throw Erros.Traduzir_Erro(exCNP);
            }

            spCST_COFINS.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID, false);

            try { myConexao.Carregar_Stored_Procedure(spCST_COFINS, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception Exception)
            {
                throw Erros.Traduzir_Erro(Exception);
            }           

            // Only the first row is read. With no row the fields keep their values and the method
            // returns false.
            if (spCST_COFINS.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                
                //Indica que foi carregado
                this.myCarregado = true;

                // The ID is replaced by the key returned from the database.
                myID = spCST_COFINS.Retorno_DataSet.Tables[0].Rows[0]["cstc_pkey"].ToString();
                myDescricao = spCST_COFINS.Retorno_DataSet.Tables[0].Rows[0]["cstc_descricao"].ToString();
                // Convert.ToBoolean throws on DBNull, so cstc_credito, cstc_entrada and cstc_saida
                // must be non-null.
                myGera_Credito_Debito = Convert.ToBoolean(spCST_COFINS.Retorno_DataSet.Tables[0].Rows[0]["cstc_credito"]);
                myCST_de_Entrada = Convert.ToBoolean(spCST_COFINS.Retorno_DataSet.Tables[0].Rows[0]["cstc_entrada"]);
                myCST_de_Saida = Convert.ToBoolean(spCST_COFINS.Retorno_DataSet.Tables[0].Rows[0]["cstc_saida"]);
                
            }


            bool b_Retorno = spCST_COFINS.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spCST_COFINS.Retorno_DataSet.Dispose();
            spCST_COFINS = null;
            return b_Retorno;
        }

        /// <summary>
        /// Informa um DataSet com todos os CSTs de Cofins
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados onde estão as tabelas file do TELS IMP NFE</param>
        /// <returns>Retorna um DataSet com todos os CSTs de Cofins. Devem executar dispose do DataSet após usa-lo.</returns>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // This uses the passed connection, not an instance one, and has no try/catch, so
            // errors are not translated. The caller owns the returned DataSet.
            Stored_Procedure spCST_COFINS = new Stored_Procedure("sp_clsCST_COFINS_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(spCST_COFINS);

            return spCST_COFINS.Retorno_DataSet;

        }

    }
}
