using System;
using CALTARIX.Exceptions;
using EVRANO;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto representando CSTs do ICMS.
    /// </summary>
    public class clsCST_ICMS : ClasseBase
    {
        /// <summary>
        /// The ID is a text code sent as VarChar. Unlike the import declaration classes, it is not
        /// parsed as a GUID.
        /// </summary>
        private string myID = String.Empty;
        private string myDescricao = String.Empty;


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



       


        #region Inicializações
        /// <summary>
        /// Instancia um objeto que representa um CST de ICMS
        /// </summary>
        /// <param name="objSessao">Sessão do usuário sistema. Necessária para validações de acesso.</param>
        public clsCST_ICMS(clsSessao objSessao)
            : base(objSessao)
        {
            
        }
        /// <summary>
        /// Instancia um objeto que representa um CST de ICMS
        /// </summary>
        /// <param name="objSessao">Sessão do usuário sistema. Necessária para validações de acesso.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados que terá que ter as tabelas do TELs IMP NFe.</param>
        public clsCST_ICMS(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            
        }

        /// <summary>
        ///  Instancia um objeto que representa um CST de ICMS
        /// </summary>
        /// <param name="objSessao">Sessão do usuário sistema. Necessária para validações de acesso.</param>
        /// <param name="objConexao">Objeto ConexaoSqlClient com a conexão que terá que ter as tabelas do TELs IMP NFe.</param>
        public clsCST_ICMS(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }
        #endregion Inicializações

        /// <summary>
        /// Salva o CST de ICMS NTA
        /// </summary>
        public void Salvar()
        {
            
        }

        /// <summary>
        /// Carrega o CST de ICMS com o ID que estiver na propriedade ID.
        /// </summary>
        /// <returns>true caso tenha encontrado o CST no banco de dados. False caso não seja encontrado.</returns>
        public Boolean Carregar()
        {
            // The procedure object is created first, but the ID check below throws before any
            // database call.
            Stored_Procedure spCST_ICMS = new Stored_Procedure("sp_EVRANO_clsCST_ICMS_Carregar_ID");

            // ID must not be null, because Trim is called on it. Whitespace-only counts as empty
            // and throws CampoNaoPreenchido.
            if (myID.Trim() == String.Empty)
            {
                CALTARIX.Exceptions.CampoNaoPreenchido_Exception exCNP = new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (CST ICMS)");
                throw Erros.Traduzir_Erro(exCNP);
            }

            spCST_ICMS.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID, false);

            try { myConexao.Carregar_Stored_Procedure(spCST_ICMS, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception Exception)
            {
                throw Erros.Traduzir_Erro(Exception);
            }           

            // Only the first row is read. With no row the fields keep their values and the method
            // returns false.
            if (spCST_ICMS.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                
                //Indica que foi carregado
                this.myCarregado = true;
                // The ID is overwritten with the key from the database, so the stored form
                // replaces what the caller set.
                myID = spCST_ICMS.Retorno_DataSet.Tables[0].Rows[0]["sitr_pkey"].ToString();
                myDescricao = spCST_ICMS.Retorno_DataSet.Tables[0].Rows[0]["sitr_desc"].ToString();
            }


            bool b_Retorno = spCST_ICMS.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spCST_ICMS.Retorno_DataSet.Dispose();
            spCST_ICMS = null;
            return b_Retorno;
        }

        /// <summary>
        /// Informa um DataSet com todos os CSTs de ICMS
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados onde estão as tabelas file do TELS IMP NFE</param>
        /// <returns>Retorna um DataSet com todos os CSTs de ICMS. Devem executar dispose do DataSet após usa-lo.</returns>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // This uses the passed connection, not an instance one, and has no try/catch, so
            // errors are not translated. The caller owns the returned DataSet.
            Stored_Procedure spCST_ICMS = new Stored_Procedure("sp_clsCST_ICMS_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(spCST_ICMS);

            return spCST_ICMS.Retorno_DataSet;

        }

    }
}
