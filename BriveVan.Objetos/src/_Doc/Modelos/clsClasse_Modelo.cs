/*
 * Saves and reloads a record with an ID and a name through stored procedures, using the connection
 * inherited from ClasseBase. Salvar chooses insert or update by whether ID is blank, and after an
 * insert takes the new key from the procedure's return value. Carregar needs ID, fills the fields
 * from the first row of the first result table and reports whether a row came back. Database
 * errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos._Doc.Modelos
{
    public class clsClasse_Modelo : ClasseBase
    {

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        #region Construtores

        public clsClasse_Modelo(clsSessao objSessao) : base(objSessao) { }

        public clsClasse_Modelo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsClasse_Modelo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsClasse_Salvar_Inserir");
                // The insert procedure hands back the new key here, and it is read into ID once
                // the call succeeds.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsClasse_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@campo_id", SqlDbType.Int, ID, false);
            }

            objSP.Adicionar_Parametro("@nome", SqlDbType.VarChar, Nome, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objErro)
            {
                throw Erros.Traduzir_Erro(objErro);
            }

            // ID is still blank only on the insert path, so an update leaves ID and myCarregado as
            // they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            Stored_Procedure objSP;
            bool bboRetorno;

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            objSP = new Stored_Procedure("sp_clsClasse_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception objErro)
            {
                throw Erros.Traduzir_Erro(objErro);
            }

            // An empty result leaves ID and Nome untouched, and the method then returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bboRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bboRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Only the first row is read, and ID is overwritten with the stored campo_id value.
            ID = dsQry.Tables[0].Rows[0]["campo_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["campo_nome"].ToString();
        }
    }
}
