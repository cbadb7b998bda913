/*
 * Maps one unit-of-measure record to stored procedures. Salvar sends every property to a single
 * procedure that handles both insert and update, and Carregar reads one row by ID through
 * _Carregar_Campos. Both use the inherited myConexao and set myCarregado on success.
 * Carregar_Todos is static and returns every record as a raw DataSet through a connection the
 * caller supplies, so no instance is needed.
 */
using System.Data;

namespace BriveVan.Objetos
{
    public class clsUnidade_Medida : ClasseBase
    {
        #region "Classe Base"

        //Métodos Construtores

        public clsUnidade_Medida(clsSessao objSessao) : base(objSessao) { }
        public clsUnidade_Medida(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsUnidade_Medida(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Classe

        /// <summary>
        /// Defaults to an empty string rather than null, so the blank-ID tests in Salvar and
        /// Carregar treat a new instance as unsaved.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public bool Somente_Inteiros { get; set; } = false;
        public string Sigla_Internacional { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public void Salvar()
        {
            // One procedure covers insert and update. ID goes in even when it is empty, and the
            // procedure tells the two cases apart.
            CALTARIX.Stored_Procedure oStored = new CALTARIX.Stored_Procedure("sp_clsUnidade_Medida_Salvar_Inserir_Atualizar");

            oStored.Adicionar_Parametro("@unme_pkey", System.Data.SqlDbType.VarChar, ID, false);
            oStored.Adicionar_Parametro("@unme_desc", System.Data.SqlDbType.VarChar, Nome, false);
            oStored.Adicionar_Parametro("@unme_unit_exte", System.Data.SqlDbType.VarChar, Sigla_Internacional, false);
            oStored.Adicionar_Parametro("@unme_only_int", System.Data.SqlDbType.Bit, Somente_Inteiros, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oStored);
            }
            catch (System.Exception objExcecao)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objExcecao);
            }

            // An empty ID means a new record: its key is taken from the procedure's return value,
            // and the object is marked loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = oStored.Retorno_Valor.ToString();
                //Atualiza os dados da classe
                myCarregado = true;
            }
        }

        public void Excluir()
        {
        }

        public bool Carregar()
        {
            // A missing key raises a translated missing-field error before any database work.
            if (string.IsNullOrWhiteSpace(ID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            CALTARIX.Stored_Procedure oStored = new CALTARIX.Stored_Procedure("sp_clsUnidade_Medida_Carregar_ID");

            // Here the key is sent as Char, while Salvar sends it as VarChar.
            oStored.Adicionar_Parametro("@unme_pkey", System.Data.SqlDbType.Char, ID, false);
            bool bRetorno;
            try
            {
                myConexao.Carregar_Stored_Procedure(oStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Sql_Client_DataSet);
            }
            catch (System.Exception objExcecao)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objExcecao);
            }
            // Zero rows returns false and leaves the properties unchanged. Otherwise only the
            // first row is copied.
            if (oStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oStored.Retorno_DataSet);
                bRetorno = true;
            }
            else
            {
                bRetorno = false;
            }

            oStored.Retorno_DataSet.Dispose();
            oStored = null;
            return bRetorno;
        }

        #endregion

        /// <summary>
        /// Trims the name and the international abbreviation but not the key. The direct bool cast
        /// needs the column to arrive as a boolean, and a DBNull makes it throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            
            ID = dsQry.Tables[0].Rows[0]["unme_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["unme_desc"].ToString().Trim();
            Sigla_Internacional = dsQry.Tables[0].Rows[0]["unme_unit_exte"].ToString().Trim();
            Somente_Inteiros = (bool)dsQry.Tables[0].Rows[0]["unme_only_int"];
        }

        #region Estáticos

        /// <summary>
        /// Not wrapped in Traduzir_Erro, so exceptions pass through untranslated. The returned
        /// DataSet is not disposed here; the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure strProc = new CALTARIX.Stored_Procedure("sp_clsUnidade_Medida_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(strProc);
            return strProc.Retorno_DataSet;
        }
        #endregion
    }
}
