/*
 * Keeps a factory-area record (code, description, notes) under an integer ID held as a string,
 * together with its links to non-conformities. Salvar inserts or updates depending on whether ID
 * is blank. Carregar and Carregar_Por_Codigo both fill the fields through _Carregar_Campos from
 * the first row returned. The defect methods add, remove and count link rows for the current ID,
 * and Carregar_Todos lists every area through a connection supplied by the caller.
 */
using System;
using System.Data;
using CALTARIX;

using sql = CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    public class clsAreas_Fabris : ClasseBase
    {

        #region -> Variáveis
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        private string myObservacoes = string.Empty;
        #endregion

        #region -> Propriedades

        public string Codigo { get { return myCodigo; } set { myCodigo = value; } }
        public string Descricao { get { return myDescricao; } set { myDescricao = value; } }
        public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }
        public string ID { get { return myID; } set { myID = value; } }

        #endregion
        #region -> Construtores
        public clsAreas_Fabris() : base(null)
        {
        }
       public clsAreas_Fabris(clsSessao objSessao) : base(objSessao)
        {
        }
        #endregion
        public clsAreas_Fabris(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsAreas_Fabris(clsSessao objSessao, sql objConexao) : base(objSessao, objConexao)
        {
        }

        #region -> Funções de Manipulação de Dados
        public void Salvar()
        {
            Stored_Procedure objProc;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objProc = new Stored_Procedure("sp_clsAreas_Fabris_Salvar_Inserir");
                objProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objProc = new Stored_Procedure("sp_clsAreas_Fabris_Salvar_Atualizar");
                objProc.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            }

            // All three text fields are sent on both paths, so an update overwrites every column
            // with the current values.
            objProc.Adicionar_Parametro("@arfab_codigo", SqlDbType.VarChar, myCodigo, false);
            objProc.Adicionar_Parametro("@arfab_descricao", SqlDbType.VarChar, myDescricao, false);
            objProc.Adicionar_Parametro("@arfab_observacoes", SqlDbType.VarChar, myObservacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
            }
            catch (Exception excErro)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro));
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objProc.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by ID. It throws on a blank ID, returns false without changes when no row matches,
        /// and returns true after filling the fields.
        /// </summary>
        public bool Carregar()
        {
            Stored_Procedure objProc;

            if (string.IsNullOrWhiteSpace(myID))
            {
                var exErro = new Exceptions.CampoNaoPreenchido_Exception("ID");
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro));
            }

            objProc = new Stored_Procedure("sp_clsAreas_Fabris_Carregar_ID");

            objProc.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception excErro)
            {

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro));
            }

            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProc.Retorno_DataSet);
            }

            bool bRetorno;

            bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objProc.Retorno_DataSet.Dispose();

            objProc = null;

            return (bRetorno);

        }

        /// <summary>
        /// Looks up by Codigo instead of ID. On success it overwrites ID and every field from the
        /// first row returned; on false nothing changes.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            Stored_Procedure objProc;

            if (string.IsNullOrWhiteSpace(myCodigo))
            {
                var exErro = new Exceptions.CampoNaoPreenchido_Exception("Codigo");
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro));
            }

            objProc = new Stored_Procedure("sp_clsAreas_Fabris_Carregar_Codigo");

            objProc.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception excErro)
            {

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro));
            }

            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProc.Retorno_DataSet);
            }

            bool bRetorno;

            bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objProc.Retorno_DataSet.Dispose();

            objProc = null;

            return (bRetorno);
        }




        /// <summary>
        /// Expects at least one row. Both callers check this before calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["arfab_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["arfab_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["arfab_descricao"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["arfab_observacoes"].ToString();
        }


        #endregion

        #region -> Funcionalidades
        public string Pegar_Proximo_Codigo()
        {
            return myConexao.Pegar_Proximo_Codigo("EVRANO_Areas_Fabris", "arfab_codigo", 4);
        }

        /// <summary>
        /// Inserts the area-defect link for the current ID without checking for an existing one;
        /// Existe_Defeito_Relacionado reports whether the pair is already present. A null
        /// objDefeito throws NullReferenceException.
        /// </summary>
        public void Relacionar_Defeito(clsNao_Conformidade objDefeito)
        {
            Stored_Procedure objProc = new Stored_Procedure("sp_clsAreas_Fabris_Adicionar_Defeito_Inserir");
            objProc.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            objProc.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, objDefeito.ID, false);

            myConexao.Executar_Stored_Procedure(objProc);
        }

        /// <summary>
        /// Deletes the link between this area and the given defect. The procedure receives the same
        /// two keys as Relacionar_Defeito.
        /// </summary>
        public void Remover_Defeito(clsNao_Conformidade objDefeito)
        {
            Stored_Procedure objProc = new Stored_Procedure("sp_clsAreas_Fabris_Adicionar_Defeito_Excluir");
            objProc.Adicionar_Parametro("@arfab_id", SqlDbType.Int, myID, false);
            objProc.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, objDefeito.ID, false);

            myConexao.Executar_Stored_Procedure(objProc);
        }

        /// <summary>
        /// Runs a direct count query instead of a procedure. Convert.ToInt32 makes a blank or
        /// non-numeric ID throw FormatException before any query runs. Single quotes in the defect
        /// key are doubled so the value stays inside the SQL string literal, and a null key becomes
        /// an empty string.
        /// </summary>
        public bool Existe_Defeito_Relacionado(clsNao_Conformidade objDefeito)
        {
            DataSet dsQry = new DataSet();
            string Comando = $"SELECT COUNT(0) AS Total FROM EVRANO_Areas_Fabris_Defeitos WHERE arfdf_arfab_id = {Convert.ToInt32(myID)} AND arfdf_ncon_fkey = '{(objDefeito.ID ?? string.Empty).Replace("'", "''")}'";

            bool bRetorno = false;

            dsQry = myConexao.Carregar_DataSet(Comando);

            // COUNT always yields exactly one row, so Rows[0] exists even when no link matches.
            if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["Total"]) > 0)
                bRetorno = true;
            else
                bRetorno = false;

            return (bRetorno);
        }

        /// <summary>
        /// Static, so it works without an instance and uses the caller's connection. The caller
        /// receives the DataSet from the procedure and is responsible for it afterwards.
        /// </summary>
        public static DataSet Carregar_Todos(sql objConexao)
        {
            Stored_Procedure objProc = new Stored_Procedure("sp_clsAreas_Fabris_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objProc);
            return (objProc.Retorno_DataSet);
        }
        #endregion
    }
}
