/*
 * Holds the export details of one item of an own-issued invoice: drawback number, export
 * registration number, the access key of the received invoice it refers to, and the quantity
 * exported. ID must be set before Carregar, which looks the record up by that numeric ID through a
 * stored procedure. When a row comes back, _Carregar_Campos copies the first row into the fields
 * and marks the object loaded.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Item_Exportacao : ClasseBase
    {

        #region Variáveis

        private string myID = String.Empty;
        private string myNumero_Drawback = String.Empty;
        private string myNumero_Registro_Exportacao = String.Empty;
        /// <summary>
        /// Null until set or until a load builds a new access key object.
        /// </summary>
        private NFe.clsChave_Acesso myChave_Acesso_Referenciada = null;
        private double myQuantidade_Exportado = 0;

        #endregion

        #region Propriedades

        public double Quantidade_Exportado
        {
            get { return myQuantidade_Exportado; }
            set { myQuantidade_Exportado = value; }
        }

        public NFe.clsChave_Acesso Chave_Acesso_Referenciada
        {
            get { return myChave_Acesso_Referenciada; }
            set { myChave_Acesso_Referenciada = value; }
        }
        
        public string Numero_Registro_Exportacao
        {
            get { return myNumero_Registro_Exportacao; }
            set { myNumero_Registro_Exportacao = value; }
        }        

        public string Numero_Drawback
        {
            get { return myNumero_Drawback; }
            set { myNumero_Drawback = value; }
        }

        /// <summary>
        /// Atenção, esta é uma variável interna e NÃO deve ser utilizada para obter informações
        /// Pois a mesa contém campos de controle dos quais esta instância desconhece.        
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Construtor

        public clsNota_Fiscal_Propria_Item_Exportacao(clsSessao objSessao)
            : base(objSessao)
        {
        
        }

        public clsNota_Fiscal_Propria_Item_Exportacao(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        
        }

        public clsNota_Fiscal_Propria_Item_Exportacao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns true when a row was found. When none is, the fields and the loaded flag are left
        /// as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Exportacao_Carregar_ID");
            // The ID is parsed to Int32 here, outside the try block. An ID of "12" is sent as 12,
            // while "A1" throws FormatException from Int32.Parse without going through
            // Erros.Traduzir_Erro.
            objStored_Procedure.Adicionar_Parametro("@itexp_id", SqlDbType.Int, Int32.Parse(myID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.StoredProcedure_com_Parametros);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // _Carregar_Campos reads row 0 unguarded, so it is only called when the table has a
            // row.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);

            Boolean bEncontrado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bEncontrado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["itexp_id"].ToString();

            myNumero_Drawback = dsQry.Tables[0].Rows[0]["itexp_numero_drawback"].ToString();
            myNumero_Registro_Exportacao = dsQry.Tables[0].Rows[0]["itexp_expor_indireta_numero_registro"].ToString();
            // Every load replaces any earlier access key object with a new one, so references
            // taken before the call keep the old key.
            myChave_Acesso_Referenciada = new NFe.clsChave_Acesso();
            myChave_Acesso_Referenciada.Chave_Acesso = dsQry.Tables[0].Rows[0]["itexp_expor_indireta_chave_nfe_recebida"].ToString();
            myQuantidade_Exportado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["itexp_expor_indireta_qtde"]);
        }

        #endregion
  
    }
}
