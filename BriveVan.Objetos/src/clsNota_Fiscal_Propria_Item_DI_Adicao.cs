/*
 * Holds one addition of a DI record, identified by a GUID string in ID, with its number, sequence,
 * manufacturer code, discount value and drawback number. Carregar rejects a blank ID and runs one
 * stored procedure on the inherited connection. When a row comes back, it copies that row into the
 * fields through _Carregar_Campos. clsNota_Fiscal_Propria_Item_DI creates these objects and calls
 * Carregar once for each addition row it finds.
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

    public class clsNota_Fiscal_Propria_Item_DI_Adicao : ClasseBase
    {
        #region Campos
        private string myID = string.Empty;
        /// <summary>
        /// Also the value Numero holds after loading a row whose diad_numero_adicao is NULL.
        /// </summary>
        private int myNumero = 0;
        private int mySequencial = 0;
        private string myCodigo_Fabricante = string.Empty;
        private decimal myValor_Desconto = 0;
        private string myNumero_Drawback = string.Empty;
        #endregion

        #region Propriedades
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

        public decimal Valor_Desconto
        {
            get
            {
                return myValor_Desconto;
            }
            set
            {
                myValor_Desconto = value;
            }
        }

        public string Codigo_Fabricante
        {
            get
            {
                return myCodigo_Fabricante;
            }
            set
            {
                myCodigo_Fabricante = value;
            }
        }

        public int Sequencial
        {
            get
            {
                return mySequencial;
            }
            set
            {
                mySequencial = value;
            }
        }
        public int Numero
        {
            get
            {
                return myNumero;
            }
            set
            {
                myNumero = value;
            }
        }

        #endregion

        #region Construtores
        public clsNota_Fiscal_Propria_Item_DI_Adicao(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Propria_Item_DI_Adicao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Item_DI_Adicao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        public void Salvar()
        {

        }

        public bool Carregar()
        {
            // A non-GUID ID passes this blank check but makes Guid.Parse throw FormatException
            // outside the try block, so that error is not translated.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_DI_Adicao_Carregar_ID");
            objSp.Adicionar_Parametro("@diad_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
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
            // Flags the object as loaded before any column is converted.
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["diad_pkey"].ToString();
            // Only diad_numero_adicao is checked for DBNull and mapped to 0; a NULL in
            // diad_sequencial_adicao or diad_valor_desconto makes the conversion throw, while NULL
            // text columns become empty strings.
            if (!dsQry.Tables[0].Rows[0]["diad_numero_adicao"].Equals(System.DBNull.Value)) myNumero = Convert.ToInt32(dsQry.Tables[0].Rows[0]["diad_numero_adicao"]);
            else myNumero = 0;
            mySequencial = Convert.ToInt32(dsQry.Tables[0].Rows[0]["diad_sequencial_adicao"]);
            myCodigo_Fabricante = dsQry.Tables[0].Rows[0]["diad_codigo_fabricante"].ToString();
            myValor_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["diad_valor_desconto"]);
            myNumero_Drawback = dsQry.Tables[0].Rows[0]["diad_numero_drawback"].ToString();
        }
        #endregion
    }
}
