/*
 * Holds export data of an item, loaded by an integer ID: a drawback number, a registration number,
 * a referenced access key and an exported quantity. Carregar checks and parses ID and runs one
 * stored procedure on the inherited connection. When a row is returned, _Carregar_Campos copies
 * its first row into the fields and builds a new clsChave_Acesso from the key column.
 */
namespace BriveVan.Objetos
{
    #region Usings
    using System;
    using System.Data;

    using CALTARIX;
    using CALTARIX.Funcoes;
    using CALTARIX.Exceptions;
    #endregion

    public class clsNota_Fiscal_Propria_Item_Exportacao : ClasseBase
    {
        #region Campos

        private string myID = string.Empty;
        private string myNumero_Drawback = string.Empty;
        private string myNumero_Registro_Exportacao = string.Empty;
        /// <summary>
        /// Null until a row is loaded; _Carregar_Campos then always sets a new clsChave_Acesso,
        /// even when the key column is empty.
        /// </summary>
        private NFe.clsChave_Acesso myChave_Acesso_Referenciada = null;
        private decimal myQuantidade_Exportado = 0.00M;
        #endregion

        #region Propriedades

        public decimal Quantidade_Exportado
        {
            get
            {
                return myQuantidade_Exportado;
            }
            set
            {
                myQuantidade_Exportado = value;
            }
        }
        public NFe.clsChave_Acesso Chave_Acesso_Referenciada
        {
            get
            {
                return myChave_Acesso_Referenciada;
            }
            set
            {
                myChave_Acesso_Referenciada = value;
            }
        }
        public string Numero_Registro_Exportacao
        {
            get
            {
                return myNumero_Registro_Exportacao;
            }
            set
            {
                myNumero_Registro_Exportacao = value;
            }
        }
        public string Numero_Drawback
        {
            get
            {
                return myNumero_Drawback;
            }
            set
            {
                myNumero_Drawback = value;
            }
        }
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

        #region Construtores
        public clsNota_Fiscal_Propria_Item_Exportacao(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Propria_Item_Exportacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Item_Exportacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        public bool Carregar()
        {
            // ID must parse as an int; a blank one is rejected here, and text such as "12a" makes
            // int.Parse throw FormatException before the try block, so that error is not
            // translated.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Exportacao_Carregar_ID");
            objSp.Adicionar_Parametro("@itexp_id", SqlDbType.Int, int.Parse(myID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read; with zero rows the fields keep their values and Carregar
            // returns false.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }

            bool bRtn = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRtn;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["itexp_id"].ToString();
            myNumero_Drawback = dsQry.Tables[0].Rows[0]["itexp_numero_drawback"].ToString();
            myNumero_Registro_Exportacao = dsQry.Tables[0].Rows[0]["itexp_expor_indireta_numero_registro"].ToString();
            // A new access key object is created on each load, so a reference taken from
            // Chave_Acesso_Referenciada before Carregar still holds the old key.
            myChave_Acesso_Referenciada = new NFe.clsChave_Acesso();
            myChave_Acesso_Referenciada.Chave_Acesso = dsQry.Tables[0].Rows[0]["itexp_expor_indireta_chave_nfe_recebida"].ToString();
            // Convert.ToDecimal throws on a NULL quantity, while the text columns above turn NULL
            // into empty strings.
            myQuantidade_Exportado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["itexp_expor_indireta_qtde"]);
        }
        #endregion
    }
}
