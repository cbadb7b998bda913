/*
 * Holds an hourly price entry for a service type: its ID, description, service and price per hour.
 * Carregar looks the entry up by ID through a stored procedure, copies the first row with
 * _Carregar_Campos and returns whether a row existed. Here the ID is passed as a Char parameter,
 * while the other records in this folder pass theirs as Int.
 */
using System;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public class clsServi_Tipos_Servicos_Precos : Objetos.ClasseBase
    {
        public string ID 
        { 
            get => myID; 
            set => myID = value; 
        }
        public string Descricao 
        { 
            get => myDescricao;
            set => myDescricao = value;
        }
        public string Servico 
        { 
            get => myServico; 
            set => myServico = value;
        }
        /// <summary>
        /// Read from mfssp_preco_hora, and 0 until the entry is loaded.
        /// </summary>
        public decimal Valor_Hora 
        { 
            get => myValor_Hora; 
            set => myValor_Hora = value;
        }

        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myServico = string.Empty;
        private decimal myValor_Hora = 0;

        public clsServi_Tipos_Servicos_Precos(Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public clsServi_Tipos_Servicos_Precos(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsServi_Tipos_Servicos_Precos(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {

        }

        public bool Carregar()
        {

            // A blank ID throws the translated missing-field error, and a failing query is
            // rethrown through Traduzir_Erro.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure mySP;
            bool retorno;

            mySP = new CALTARIX.Stored_Procedure("sp_Renriro_clsServi_Tipos_Servicos_Precos_Carregar_ID");

            mySP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            // An empty result returns false and leaves every field unchanged; the DataSet is
            // disposed in both cases.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            retorno = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return retorno;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myID = dsQry.Tables[0].Rows[0]["mfssp_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["mfssp_descricao"].ToString();
            myServico = dsQry.Tables[0].Rows[0]["mfssp_servico"].ToString();
            // The column is converted directly rather than through a string as in clsOrcamento, so
            // it must hold a non-null numeric value.
            myValor_Hora = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfssp_preco_hora"]);
            myCarregado = true;
        }

        public void Excluir()
        {

        }
    }
}
