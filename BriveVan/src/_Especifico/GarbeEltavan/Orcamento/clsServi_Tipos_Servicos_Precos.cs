/*
 * Loads one service price record, with its description, service and hourly price, through a stored
 * procedure by ID. A caller sets ID and calls Carregar, which fills the fields from the first
 * returned row and returns whether a row existed.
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
    public class clsServi_Tipos_Servicos_Precos : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myServico = string.Empty;
        private decimal myValor_Hora = 0;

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

        public string Servico
        {
            get { return this.myServico; }
            set { this.myServico = value; }
        }

        public decimal Valor_Hora
        {
            get { return this.myValor_Hora; }
            set { this.myValor_Hora = value; }
        }
        public clsServi_Tipos_Servicos_Precos(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsServi_Tipos_Servicos_Precos(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsServi_Tipos_Servicos_Precos(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        { }

        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception for a blank ID. It returns false,
        /// without touching the fields, when no row matches.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));


            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Renriro_clsServi_Tipos_Servicos_Precos_Carregar_ID");

            // The key is passed as Char text, like the product type key.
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
            myID = dsQry.Tables[0].Rows[0]["mfssp_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["mfssp_descricao"].ToString();
            myServico = dsQry.Tables[0].Rows[0]["mfssp_servico"].ToString();
            // The hourly price is converted straight from the column value without a text step, so
            // a NULL column throws InvalidCastException.
            myValor_Hora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfssp_preco_hora"]);

            this.myCarregado = true;
        }

        public void Excluir()
        { }
    }
}
