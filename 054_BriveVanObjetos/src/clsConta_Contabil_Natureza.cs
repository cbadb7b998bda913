/*
 * Loads one accounting-account nature record by ID through a stored procedure, filling ID, Codigo
 * and Descricao. Carregar checks the ID and runs the procedure in ExecuteReader mode on the
 * inherited connection. It then hands the result to the private _Carregar, which copies the first
 * row's columns and marks the object loaded. Carregar returns whether any row was found.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsConta_Contabil_Natureza : ClasseBase
    {
        #region Atributos

        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo = string.Empty;

        #endregion

        #region Propriedades

        [Category("Dados")]
        public string Codigo
        {
            get
            {
                return myCodigo;
            }
            set
            {
                myCodigo = value;
            }
        }

        [Category("Dados")]
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        /// <summary>
        /// ID da Natureza da Conta Contábil
        /// </summary>
        [Category("Dados")]
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        #endregion

        #region Métodos

        public void Salvar()
        {
        }

        /// <summary>
        /// Carregar uma natureza de conta contábil com base em seu ID
        /// </summary>
        public bool Carregar()
        {
            // IsNullOrWhiteSpace rejects a null ID as well as an empty or blank one. Any of these
            // raises the translated missing-field error before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Contabil_Natureza_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                // ExecuteReader mode is requested explicitly, and failures are rethrown only after
                // passing through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.ExecuteReader);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }


            // _Carregar indexes Rows[0] without checking, so it is called only after at least one
            // row is confirmed. With no rows, the fields keep their previous values.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objSP.Retorno_DataSet);
            }

            // The count is taken before the DataSet is disposed. It becomes the return value: true
            // when a record was found.
            bool Resultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;


            return Resultado;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields, each via ToString: plcnt_id to
        /// ID, plcnt_codigo to Codigo and plcnt_descricao to Descricao. It also sets the loaded
        /// flag. Callers must make sure the table has at least one row.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["plcnt_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["plcnt_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["plcnt_descricao"].ToString();
        }

        #endregion
        #region Construtores

        /// <summary>
        /// Construtor da Classe clsConta_Contabil_Natureza
        /// </summary>
        /// <returns>Instância de um objeto clsConta_Contabil_Natureza</returns>
        public clsConta_Contabil_Natureza(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe clsConta_Contabil_Natureza
        /// </summary>
        /// <param name="sString_Conexao"></param>
        /// <returns></returns>
        public clsConta_Contabil_Natureza(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe clsConta_Contabil_Natureza
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>	
        public clsConta_Contabil_Natureza(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion
    }
}
