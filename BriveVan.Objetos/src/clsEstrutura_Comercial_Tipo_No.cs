/*
 * Maps one sales-organisation node type to an object keyed by an integer ID. int.MinValue in ID
 * means no row exists yet. Salvar picks the insert or update procedure from that sentinel and
 * takes the generated key back on insert. Carregar and Excluir refuse to run while ID is the
 * sentinel. _Carregar_Campos fills every property from the first returned row, including the
 * creation date, which only a load can set. The static Carregar_Todos returns the list of types,
 * excluding inactive ones by default.
 */
using System;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Names the table Sales_Org_Node_Type and the key column sontp_id, the same key
    /// _Carregar_Campos reads.
    /// </summary>
    [CALTARIX_TabelaMetadado("Sales_Org_Node_Type", "sontp_id", false)]
    public class clsEstrutura_Comercial_Tipo_No : ClasseBaseV2<clsEstrutura_Comercial_Tipo_No>
    {
        #region "Propriedades"
        /// <summary>
        /// int.MinValue marks a record not yet saved; Salvar, Carregar and Excluir all test for
        /// this value.
        /// </summary>
        public int ID
        {
            get; set;
        } = int.MinValue;

        public string Codigo
        {
            get; set;
        } = string.Empty;

        public string Nome
        {
            get; set;
        } = string.Empty;

        public int Ordem
        {
            get; set;
        } = 0;

        public bool Inativo
        {
            get; set;
        } = false;

        /// <summary>
        /// Only _Carregar_Campos sets this date, so after an insert it stays DateTime.MinValue
        /// until Carregar runs.
        /// </summary>
        public DateTime Data_Criacao
        {
            get; private set;
        } = DateTime.MinValue;
        #endregion

        #region "Construtores"

        /// <summary>
        /// Construtor que herda a sessão e cria uma conexão a partir do web.config
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstrutura_Comercial_Tipo_No(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor que herda a sessão e utiliza a string de conexão passada
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstrutura_Comercial_Tipo_No(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor que herda a sessão e conexão passadas
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstrutura_Comercial_Tipo_No(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Procedimentos e Funcoes"

        public void Salvar()
        {
            // Verifica os campos obrigatórios
            if (this.Nome.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            }
            if (this.Codigo.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
            }

            CALTARIX.Stored_Procedure objSP;

            // The sentinel chooses the procedure: an insert that returns the new key through
            // @chave, or an update addressed by sontp_id.
            if (ID == int.MinValue)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEstrutura_Comercial_Tipo_No_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEstrutura_Comercial_Tipo_No_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@sontp_id", System.Data.SqlDbType.Int, ID);
            }

            // Only the value sent is upper-cased, so the property keeps the caller's casing until
            // reloaded. For example, "ab" is stored as "AB" while Codigo still reads "ab".
            objSP.Adicionar_Parametro("@sontp_codigo", System.Data.SqlDbType.VarChar, Codigo.ToUpper());
            objSP.Adicionar_Parametro("@sontp_nome", System.Data.SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@sontp_ordem", System.Data.SqlDbType.Int, Ordem);
            objSP.Adicionar_Parametro("@sontp_inativo", System.Data.SqlDbType.Bit, Inativo);
            objSP.Adicionar_Parametro("@sontp_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the insert path takes the new key and marks the object loaded; an update leaves
            // the loaded flag as it was.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                this.myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Verifica os campos obrigatórios
            if (ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEstrutura_Comercial_Tipo_No_Carregar_ID");
            objSP.Adicionar_Parametro("@sontp_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // With no matching row the properties keep their values, and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }
        #endregion

        #region "Métodos Privados"

        /// <summary>
        /// Convert on a DBNull value in sontp_id, sontp_ordem, sontp_inativo or sontp_data_criacao
        /// throws InvalidCastException, so those columns must come back non-null.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sontp_id"]);
            this.Codigo = dsQry.Tables[0].Rows[0]["sontp_codigo"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["sontp_nome"].ToString();
            this.Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sontp_ordem"]);
            this.Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sontp_inativo"]);
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sontp_data_criacao"]);
        }

        /// <summary>
        /// Deletes by ID; the object keeps its ID and property values afterwards, so calling Salvar
        /// again takes the update path.
        /// </summary>
        public void Excluir()
        {
            // Verifica os campos obrigatórios
            if (ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEstrutura_Comercial_Tipo_No_Excluir");
            objSP.Adicionar_Parametro("@sontp_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        public static System.Data.DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, bool bIncluir_Inativos = false)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEstrutura_Comercial_Tipo_No_Carregar_Todos");
            objSP.Adicionar_Parametro("@Incluir_Inativos", System.Data.SqlDbType.Bit, bIncluir_Inativos);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
        #endregion

    }
}
