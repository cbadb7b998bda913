/*
 * Holds one SAT equipment configuration row and loads it by ID through a stored procedure.
 * Carregar checks the ID and runs the procedure on the inherited connection. When a row comes
 * back, _Carregar_Campos copies its esat_* columns into the backing fields and sets myCarregado.
 * The class only reads: it has no save method.
 */
using System;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX;

using Acesso;
using BriveVan.Objetos.Acesso;

namespace BriveVan.Objetos
{
    public class clsEquipamento_SAT : ClasseBase
    {
        #region <<Propriedades>>

        /// <summary>
        /// Empty until it is set or loaded; Carregar refuses to run while it is blank.
        /// </summary>
        string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        string myDescricao = string.Empty;
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        string mySign_AC = string.Empty;
        public string Sign_AC
        {
            get { return mySign_AC; }
            set { mySign_AC = value; }
        }

        string myCodigo_Ativacao = string.Empty;
        public string Codigo_Ativacao
        {
            get { return myCodigo_Ativacao; }
            set { myCodigo_Ativacao = value; }
        }

        string myCNPJ_Software_House = string.Empty;
        public string CNPJ_Software_House
        {
            get { return myCNPJ_Software_House; }
            set { myCNPJ_Software_House = value; }
        }

        string myPorta_Impressora = string.Empty;
        public string Porta_Impressora
        {
            get { return myPorta_Impressora; }
            set { myPorta_Impressora = value; }
        }

        #endregion

        #region <<Construtores>>

        public clsEquipamento_SAT(clsSessao objSessao) : base(objSessao)
        { }

        public clsEquipamento_SAT(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsEquipamento_SAT(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion

        #region <<Carregar>>

        /// <summary>
        /// Returns whether a row matched; with no row, the fields keep their prior values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure stpSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEquipamento_SAT_Carregar_ID");
            // The key is declared here as SqlDbType.Int, whereas clsEquipamento sends its key as
            // Char.
            stpSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception fErro)
            {
                throw Erros.Traduzir_Erro(fErro);
            }

            if (stpSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpSP.Retorno_DataSet);
            }

            bool Retorno = stpSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Disposed once the row count is read; the values were already copied into fields.
            stpSP.Retorno_DataSet.Dispose();
            stpSP = null;
            return Retorno;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            // NULL columns become empty strings through ToString, matching the fields' empty
            // defaults.
            myID = dsQry.Tables[0].Rows[0]["esat_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["esat_descricao"].ToString();
            mySign_AC = dsQry.Tables[0].Rows[0]["esat_sign_ac"].ToString();
            myCodigo_Ativacao = dsQry.Tables[0].Rows[0]["esat_codigo_ativacao"].ToString();
            myCNPJ_Software_House = dsQry.Tables[0].Rows[0]["esat_cnpj_sh"].ToString();
            myPorta_Impressora = dsQry.Tables[0].Rows[0]["esat_porta_impressora"].ToString();
        }
        #endregion
    }
}
