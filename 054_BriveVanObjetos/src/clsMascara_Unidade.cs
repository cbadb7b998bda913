/*
 * Represents a conversion rule between two units of measure: an origin unit with a quantity and a
 * destination unit with a quantity, loaded by ID through a stored procedure. The unit properties
 * load lazily from their keys, in the same way as the other classes.
 * Pegar_Quantidade_Total_Destino uses the two quantities as a ratio to turn an origin total into a
 * destination total.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIXLib;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

namespace BriveVan.Objetos
{
    public class clsMascara_Unidade : ClasseBase
    {
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Origin unit key; empty means unset, which stops the getter from querying.
        /// </summary>
        private string myPumc_orig_unme_fkey = string.Empty;
        private clsUnidade_Medida myUnidade_Medida_Origem = null;
        public clsUnidade_Medida Unidade_Medida_Origem
        {
            get {
                if ( myUnidade_Medida_Origem == null && myPumc_orig_unme_fkey != string.Empty ) {
                    // Reuses an open connection; otherwise it opens a private one and closes it
                    // after Carregar.
                    if ( myConexao.Estado_Conexao == ConnectionState.Open ) {
                        myUnidade_Medida_Origem = new clsUnidade_Medida( mySessao, myConexao );
                        myUnidade_Medida_Origem.ID = myPumc_orig_unme_fkey;
                        myUnidade_Medida_Origem.Carregar();
                    } else {
                        myUnidade_Medida_Origem = new clsUnidade_Medida( mySessao, myConexao.String_Conexao );
                        myUnidade_Medida_Origem.ID = myPumc_orig_unme_fkey;
                        myUnidade_Medida_Origem.Carregar();
                        myUnidade_Medida_Origem.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida_Origem;
            }
            // Clearing with null resets the key to empty instead of null, so the getter then
            // returns null without a query.
            set { myUnidade_Medida_Origem = value; myPumc_orig_unme_fkey = myUnidade_Medida_Origem?.ID ?? string.Empty; }
        }

        private string myPumc_dest_unme_fkey = string.Empty;
        private clsUnidade_Medida myUnidade_Medida_Destino = null;
        public clsUnidade_Medida Unidade_Medida_Destino
        {
            get {
                if ( myUnidade_Medida_Destino == null && myPumc_dest_unme_fkey != string.Empty ) {
                    if ( myConexao.Estado_Conexao == ConnectionState.Open ) {
                        myUnidade_Medida_Destino = new clsUnidade_Medida( mySessao, myConexao );
                        myUnidade_Medida_Destino.ID = myPumc_dest_unme_fkey;
                        myUnidade_Medida_Destino.Carregar();
                    } else {
                        myUnidade_Medida_Destino = new clsUnidade_Medida( mySessao, myConexao.String_Conexao );
                        myUnidade_Medida_Destino.ID = myPumc_dest_unme_fkey;
                        myUnidade_Medida_Destino.Carregar();
                        myUnidade_Medida_Destino.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida_Destino;
            }
            set { myUnidade_Medida_Destino = value; myPumc_dest_unme_fkey = myUnidade_Medida_Destino?.ID ?? string.Empty; }
        }

        /// <summary>
        /// The origin and destination quantities form the conversion ratio, and both must be above
        /// zero for it to apply.
        /// </summary>
        private double myQuantidade_Origem = 0.00;
        public double Quantidade_Origem
        {
            get { return myQuantidade_Origem; }
            set { myQuantidade_Origem = value; }
        }

        private double myQuantidade_Destino = 0.00;
        public double Quantidade_Destino
        {
            get { return myQuantidade_Destino; }
            set { myQuantidade_Destino = value; }
        }

        private double myVar;
        public clsMascara_Unidade( clsSessao objSessao ) : base( objSessao ) { }
        public clsMascara_Unidade( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }
        public clsMascara_Unidade( clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        /// <summary>
        /// Returns true when the row exists. A blank ID throws before the query, and a non-GUID ID
        /// throws from Guid.Parse.
        /// </summary>
        public bool Carregar()
        {
            if ( string.IsNullOrWhiteSpace( myID ) ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsMascara_Unidade_Carregar_ID" );
            objSp.Adicionar_Parametro( "@ID", SqlDbType.UniqueIdentifier, Guid.Parse( myID ) );
            try {
                myConexao.Carregar_Stored_Procedure( objSp );
            } catch ( Exception exErro ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( exErro );
            }

            if ( objSp.Retorno_DataSet.Tables[0].Rows.Count > 0 ) {
                _Carregar_Campos( objSp.Retorno_DataSet );
            }

            bool bRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;

            return bRetorno;
        }

        private void _Carregar_Campos( DataSet dsQry )
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["pumc_pkey"].ToString();
            myPumc_orig_unme_fkey = dsQry.Tables[0].Rows[0]["pumc_orig_unme_fkey"].ToString();
            myUnidade_Medida_Origem = null;
            myPumc_dest_unme_fkey = dsQry.Tables[0].Rows[0]["pumc_dest_unme_fkey"].ToString();
            myUnidade_Medida_Destino = null;
            myQuantidade_Origem = Convert.ToDouble( dsQry.Tables[0].Rows[0]["pumc_orig_qtde"] );
            myQuantidade_Destino = Convert.ToDouble( dsQry.Tables[0].Rows[0]["pumc_dest_qtde"] );

        }

        /// <summary>
        /// Scales the origin total by destination over origin. For example, origin 12, destination
        /// 1 and total 36 give 36 / 12 * 1 = 3. When either quantity is zero or negative it returns
        /// 0 instead, which also avoids dividing by zero.
        /// </summary>
        public double Pegar_Quantidade_Total_Destino( double dOrigem_Quantidade_Total )
        {
            if ( myQuantidade_Origem > 0 && myQuantidade_Destino > 0 )
                return dOrigem_Quantidade_Total / myQuantidade_Origem * myQuantidade_Destino;
            else
                return 0;
        }

    }
}
