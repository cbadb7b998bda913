/*
 * Holds a property type with a description and a density, loaded by ID through one stored
 * procedure on the connection held by ClasseBase. The material line class reads it lazily through
 * its Tipos_Tipos_Propriedades property, which calls Carregar.
 */
using System;
using CALTARIX;
using BriveVan.Objetos;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento {
    public class clsProd_Tipos_Propriedades : ClasseBase {
        #region Variaveis
        private string myID = string.Empty;

        private string myDescricao = string.Empty;

        private decimal myDensidade = 0;
        #endregion

        #region Propriedade
        public string ID {
            get { return myID; }
            set { myID = value; }
        }

        public string Descricao {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public decimal Densidade {
            get { return myDensidade; }
            set { myDensidade = value; }
        }
        #endregion

        #region Construtores
        public clsProd_Tipos_Propriedades(BriveVan.Objetos.clsSessao objSessao)
            : base(objSessao) { }

        public clsProd_Tipos_Propriedades(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsProd_Tipos_Propriedades(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        public void Salvar() {

        }
        /// <summary>
        /// Requires a non-blank ID, otherwise throws the translated CampoNaoPreenchido_Exception
        /// for "ID" before any call. Returns true and fills the fields when the first table has a
        /// row; with no row, the fields keep their values. The DataSet is disposed before
        /// returning.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(this.myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_GarbeEltavan_clsProd_Tipos_Propriedades_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            bool rValor;

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.iDataSet);
            } catch (System.Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            rValor = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return rValor;
        }

        /// <summary>
        /// Reads row 0 only. The density is parsed from the column's text, so a database null gives
        /// an empty string and Convert.ToDecimal throws FormatException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            this.myID = dsQry.Tables[0].Rows[0]["mfptp_id"].ToString();

            this.myDescricao = dsQry.Tables[0].Rows[0]["mfptp_descricao"].ToString();

            this.myDensidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfptp_densidade_gcm3"].ToString());

            this.myCarregado = true;
        }

        public void Excluir() {

        }
    }
}
