/*
 * Loads one product type record, with its description and density, through a stored procedure by
 * ID. A caller sets ID and calls Carregar, which fills the fields from the first returned row and
 * reports whether any row came back.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Exceptions;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public class clsProd_Tipos_Propriedades : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private decimal myDensidade = 0;

        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        public string Descricao
        {
            get { return this.myDescricao; }
            set { this.myDescricao = value; }
        }

        public decimal Densidade
        {
            get { return this.myDensidade; }
            set { this.myDensidade = value; }
        }
        public clsProd_Tipos_Propriedades(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsProd_Tipos_Propriedades(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsProd_Tipos_Propriedades(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        { }

        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception for a blank ID. A false result leaves
        /// the fields as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));


            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsProd_Tipos_Propriedades_ID");

            // The ID goes as Char, so keys are passed as text rather than as an Int.
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            Boolean blnRetorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return blnRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myID = dsQry.Tables[0].Rows[0]["mfptp_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["mfptp_descricao"].ToString();
            // Density is formatted to text and then parsed in the current culture; a NULL column
            // yields an empty string, and the parse throws.
            myDensidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfptp_densidade_gcm3"].ToString());

            this.myCarregado = true;
        }

        public void Excluir()
        { }
    }
}
