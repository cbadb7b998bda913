/*
 * Describes a unit conversion, in which an origin unit and quantity correspond to a destination
 * unit and quantity, loaded by a GUID ID. Carregar reads the row, stores the two unit keys and the
 * two quantities, and clears any cached unit objects. The unit properties then load those objects
 * lazily on first read. Pegar_Quantidade_Total_Destino uses the two quantities as a ratio to turn
 * a total in the origin unit into a total in the destination unit.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsMascara_Unidade : ClasseBase
    {
        #region Construtores
        public clsMascara_Unidade(clsSessao objSessao) : base(objSessao) { }
        public clsMascara_Unidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMascara_Unidade(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        private string myID = string.Empty;
        /// <summary>
        /// Unit keys. An empty string means no unit, and the setters keep each key equal to the
        /// assigned object's ID.
        /// </summary>
        private string myPumc_orig_unme_fkey = string.Empty;
        private string myPumc_dest_unme_fkey = string.Empty;
        private clsUnidade_Medida myUnidade_Medida_Origem;
        private clsUnidade_Medida myUnidade_Medida_Destino;
        private decimal myQuantidade_Origem;
        private decimal myQuantidade_Destino;
        #endregion

        #region Propriedades
        /// <summary>
        /// The amount in the destination unit that corresponds to Quantidade_Origem in the origin
        /// unit.
        /// </summary>
        public decimal Quantidade_Destino
        {
            get { return myQuantidade_Destino; }
            set { myQuantidade_Destino = value; }
        }
        public decimal Quantidade_Origem
        {
            get { return myQuantidade_Origem; }
            set { myQuantidade_Origem = value; }
        }
        public clsUnidade_Medida Unidade_Medida_Destino
        {
            get
            {
                // The unit loads only when nothing is cached and a key exists. An open connection
                // is shared. Otherwise the unit opens its own connection from the connection
                // string and closes it once loaded.
                if (myUnidade_Medida_Destino == null && myPumc_dest_unme_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUnidade_Medida_Destino = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida_Destino.ID = myPumc_dest_unme_fkey;
                        myUnidade_Medida_Destino.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida_Destino = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida_Destino.ID = myPumc_dest_unme_fkey;
                        myUnidade_Medida_Destino.Carregar();
                        myUnidade_Medida_Destino.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida_Destino;
            }
            set
            {
                myUnidade_Medida_Destino = value;
                // Assigning null clears the key to an empty string through the null-conditional
                // and coalescing operators.
                myPumc_dest_unme_fkey = myUnidade_Medida_Destino?.ID ?? string.Empty;
            }
        }
        public clsUnidade_Medida Unidade_Medida_Origem
        {
            get
            {
                // The same lazy load as the destination unit, but using the origin key.
                if (myUnidade_Medida_Origem == null && myPumc_orig_unme_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUnidade_Medida_Origem = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida_Origem.ID = myPumc_orig_unme_fkey;
                        myUnidade_Medida_Origem.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida_Origem = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida_Origem.ID = myPumc_orig_unme_fkey;
                        myUnidade_Medida_Origem.Carregar();
                        myUnidade_Medida_Origem.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida_Origem;
            }
            set
            {
                myUnidade_Medida_Origem = value;
                myPumc_orig_unme_fkey = myUnidade_Medida_Origem?.ID ?? string.Empty;
            }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion

        #region Métodos
        #region Métodos Privados        
        #endregion

        #region Métodos Públicos        
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsMascara_Unidade_Carregar_ID");

            // The ID must be a GUID string, because Guid.Parse throws FormatException for anything
            // else. A blank ID has already been rejected above.
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
            // When no row matches, the method returns false and keeps the current fields.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);

            }
            bool bRetorno;
            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["pumc_pkey"].ToString();

            myPumc_orig_unme_fkey = dsQry.Tables[0].Rows[0]["pumc_orig_unme_fkey"].ToString();
            // Clearing the cached units makes the getters reload them for the new keys.
            myUnidade_Medida_Origem = null;

            myPumc_dest_unme_fkey = dsQry.Tables[0].Rows[0]["pumc_dest_unme_fkey"].ToString();
            myUnidade_Medida_Destino = null;

            myQuantidade_Origem = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pumc_orig_qtde"]);
            myQuantidade_Destino = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pumc_dest_qtde"]);
        }
        public decimal Pegar_Quantidade_Total_Destino(decimal dOrigem_Quantidade_Total)
        {
            // Both quantities must be positive, otherwise the result is 0, which also keeps the
            // division from running on a zero divisor. For example, origin 12, destination 1 and
            // total 36 give 36 / 12 * 1 = 3.
            if (myQuantidade_Origem > 0 && myQuantidade_Destino > 0)
            {
                //Regra de três
                return (dOrigem_Quantidade_Total / myQuantidade_Origem) * myQuantidade_Destino;
            }
            else
            {
                return 0;
            }
        }

        #endregion

        #region Métodos Protegidos
        #endregion
        #endregion
    }
}
