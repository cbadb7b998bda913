/*
 * Holds one addition of a DI and loads its number, sequence, manufacturer code, discount and
 * drawback number from the database by its GUID ID. Carregar validates the ID, runs a stored
 * procedure and, when a row comes back, lets _Carregar_Campos copy the first row into the fields
 * and set the loaded flag. clsNota_Fiscal_Propria_Item_DI creates one instance per addition row,
 * passing its own session and connection, and calls Carregar on each.
 */
using System;
using EVRANO;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Item_DI_Adicao : ClasseBase
    {
        private string myID = String.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private int myNumero = 0;
        private int mySequencial = 0;
        private string myCodigo_Fabricante = String.Empty;
        private double myValor_Desconto = 0;
        private string myNumero_Drawback = String.Empty;

        public string Numero_Drawback
        {
            get { return myNumero_Drawback; }
            set { myNumero_Drawback = value; }
        }

        public double Valor_Desconto
        {
            get { return myValor_Desconto; }
            set { myValor_Desconto = value; }
        }

        public string Codigo_Fabricante
        {
            get { return myCodigo_Fabricante; }
            set { myCodigo_Fabricante = value; }
        }

        public int Sequencial
        {
            get { return mySequencial; }
            set { mySequencial = value; }
        }

        public int Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public clsNota_Fiscal_Propria_Item_DI_Adicao(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsNota_Fiscal_Propria_Item_DI_Adicao(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsNota_Fiscal_Propria_Item_DI_Adicao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Sem ação.
        /// </summary>
        public void Salvar()
        {



        }

        /// <summary>
        /// Carrega a adição com o ID que estiver na propriedade ID.
        /// </summary>
        /// <returns>True caso encontre a adição; False caso não encontre.</returns>
        public bool Carregar()
        {
            // A null, empty or whitespace ID throws before the stored procedure is built.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spNota_Entrada = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_DI_Adicao_Carregar_ID");
            // Guid.Parse sits outside the try, so a non-GUID ID throws FormatException without
            // translation.
            spNota_Entrada.Adicionar_Parametro("@diad_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spNota_Entrada, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }


            // No row means the fields keep their previous values and false is returned.
            if (spNota_Entrada.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spNota_Entrada.Retorno_DataSet);
            }

            bool b_Retorno = spNota_Entrada.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Disposed after the copy; the fields hold converted values, not the rows themselves.
            spNota_Entrada.Retorno_DataSet.Dispose();
            spNota_Entrada = null;
            return b_Retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["diad_pkey"].ToString();
            myNumero = Convert.ToInt32(dsQry.Tables[0].Rows[0]["diad_numero_adicao"]);
            mySequencial = Convert.ToInt32(dsQry.Tables[0].Rows[0]["diad_sequencial_adicao"]);
            myCodigo_Fabricante = dsQry.Tables[0].Rows[0]["diad_codigo_fabricante"].ToString();
            myValor_Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["diad_valor_desconto"]);
            myNumero_Drawback = dsQry.Tables[0].Rows[0]["diad_numero_drawback"].ToString();

        }


        
    }
}
