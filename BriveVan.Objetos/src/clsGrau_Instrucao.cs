/*
 * Reads clsGrau_Instrucao records, each a key and a description. Carregar fetches one row by ID
 * into the instance through _Carregar_Campos. The static Carregar_Todos returns every row as a
 * DataSet on a connection the caller supplies.
 */
using System;
using System.Xml.XPath;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.FCI.Std;
using CALTARIXBal = CALTARIX.Bancario.Std;

namespace BriveVan.Objetos
{
    public class clsGrau_Instrucao : ClasseBase 
    {
        public string ID { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;

        public clsGrau_Instrucao(clsSessao objSessao) : base(objSessao) { }
        public clsGrau_Instrucao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGrau_Instrucao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Métodos

        #region Salvar

        public void Salvar()
        {

        }

        #endregion
        #region Carregar

        /// <summary>
        /// Throws when ID is blank. ID is sent as Char, so the key is text. Returns true only when
        /// a row was found and copied.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrau_Instrucao_Carregar_ID");
            objSP.Adicionar_Parametro("@ilev_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.dsDataSet_Populado);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();

            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads row 0 of table 0, which Carregar has already checked exists, and marks the object
        /// as loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            ID = dsQry.Tables[0].Rows[0]["ilev_pkey"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["ilev_desc"].ToString();

            myCarregado = true;
        }

        /// <summary>
        /// Needs no session and no instance. Errors are not passed through Erros.Traduzir_Erro
        /// here, and the DataSet is returned undisposed, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrau_Instrucao_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
        #endregion
        #endregion
    }
}
