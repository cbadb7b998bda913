/*
 * Represents one nonconformity, with its description, notes, group, code and a flag, and saves or
 * loads it through stored procedures on the connection inherited from ClasseBase. Salvar inserts
 * or updates depending on ID, and Carregar fills the properties through _Carregar_Campos. Three
 * further methods add, remove and test a link between this nonconformity and a defect cause
 * identified by its ID. Those link methods use the current ID, so it should be set or loaded
 * first.
 */
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsNao_Conformidade : ClasseBase
    {
        #region "Propriedas/Variáveis da Classe"

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Grupo { get; set; } = string.Empty;

        // WOO

        public string Codigo_Nao_Conformidade { get; set; } = string.Empty;
        public bool Forcar_Descricao_RQ { get; set; } = false;

        #endregion

        #region "Construtores da Classe(Overloads)"

        public clsNao_Conformidade(clsSessao objSessao) :
            base(objSessao)
        { }

        public clsNao_Conformidade(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        { }

        public clsNao_Conformidade(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        { }

        #endregion

        #region "Métodos e Funções Privadas"

        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsNao_Conformidade_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 3);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsNao_Conformidade_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, ID, false);
            }

            objSP.Adicionar_Parametro("@ncon_desc", SqlDbType.VarChar, Nome, false);
            objSP.Adicionar_Parametro("@ncon_memo", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@ncon_origem", SqlDbType.VarChar, Grupo, false);

            // Woo
            objSP.Adicionar_Parametro("@ncon_forcar_desc_rqd", SqlDbType.Bit, Forcar_Descricao_RQ, false);
            objSP.Adicionar_Parametro("@ncon_codigo", SqlDbType.VarChar, Codigo_Nao_Conformidade, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // ID is tested again after the call. It is still blank only on the insert path, so
            // only then is the returned key copied in and the object marked loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Método responsável por carregar os dados referente a classe
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsNao_Conformidade_Carregar_ID");
            objSP.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // When no row matches, the properties keep their current values and the method returns
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Método Responsável por Carregar os campos referente a não conformidade
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Columns holding DBNull become empty strings through ToString.
            ID = dsQry.Tables[0].Rows[0]["ncon_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["ncon_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ncon_memo"].ToString();
            Grupo = dsQry.Tables[0].Rows[0]["ncon_origem"].ToString();

            Codigo_Nao_Conformidade = dsQry.Tables[0].Rows[0]["ncon_codigo"].ToString();
            // The bit column goes through Convert.ToBoolean, so it must hold a value, since DBNull
            // cannot be converted.
            Forcar_Descricao_RQ = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["ncon_forcar_desc_rqd"]);
        }


        /// <summary>
        /// Adds a link between this nonconformity and the given cause. Failures here, as in
        /// Remover_Causa, are not passed through Erros.Traduzir_Erro, so the connection's exception
        /// reaches the caller as thrown.
        /// </summary>
        public void Relacionar_Causa(clsCausas_Defeito objCausa)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsNao_Conformidade_Relacionar_Causa_Inserir");
            objSP.Adicionar_Parametro("@dfcau_ncon_fkey", SqlDbType.Char, ID, false);
            objSP.Adicionar_Parametro("@dfcau_cadef_id", SqlDbType.Int, objCausa.ID, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Remover_Causa(clsCausas_Defeito objCausa)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsNao_Conformidade_Remover_Causa_Excluir");
            objSP.Adicionar_Parametro("@dfcau_ncon_fkey", SqlDbType.Char, ID, false);
            objSP.Adicionar_Parametro("@dfcau_cadef_id", SqlDbType.Int, objCausa.ID, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Counts link rows for this nonconformity and cause and returns true when at least one
        /// exists.
        /// </summary>
        public bool Existe_Causa_Relacionada(clsCausas_Defeito objCausa)
        {
            DataSet dsQry = new DataSet();
            int iCausa_ID = 0;
            int.TryParse(System.Convert.ToString(objCausa.ID), out iCausa_ID);
            // Single quotes in ID are doubled so the value stays inside the SQL literal, and a
            // null ID is sent as empty. A cause ID that is not a whole number becomes 0. For
            // example, ID "A'1" with cause "7" gives dfcau_ncon_fkey = 'A''1' AND dfcau_cadef_id =
            // 7.
            string sSQL = string.Format("SELECT COUNT(0) AS Total FROM EVRANO_Defeitos_Causas WHERE dfcau_ncon_fkey = '{0}' AND dfcau_cadef_id = {1}", (ID ?? string.Empty).Replace("'", "''"), iCausa_ID);
            bool blnRetorno = false;

            dsQry = myConexao.Carregar_DataSet(sSQL);
            // COUNT yields one row even when nothing matches, so Rows[0] is present.
            if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["Total"]) > 0) blnRetorno = true; else blnRetorno = false;

            return blnRetorno;
        }

        #endregion








    }
}
