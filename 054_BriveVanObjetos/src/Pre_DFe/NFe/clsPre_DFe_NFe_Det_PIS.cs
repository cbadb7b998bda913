/*
 * Reads and inserts one PIS tax row for a note item through the Pre_DFe_NFe_Det_PIS stored
 * procedures, with the item id as its key. Carregar calls the load procedure and fills the
 * properties from the first returned row via _Carregar_Campos, and Inserir sends the key with all
 * six properties. The Pre_DFe_NFe_Det property shares the private item id with both methods and
 * loads the item lazily on first read. Since the id can only be set from outside through that
 * setter, an item has to be assigned before Carregar or Inserir, which throw on a blank id.
 */
using System;
using System.Data;
using EVRANO;
using EVRANO.Classes;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    #region Diagrama.Acoes___Classe_
    /// <summary>
    /// Classe de representação de tabela [Pre_DFe_NFe_Det_PIS]
    /// </summary>
    public class clsPre_DFe_NFe_Det_PIS : EVRANO.Classes.ClasseBase
    {
		
		#region Propriedades

        /// <summary>
        /// Item da nota ao qual o PIS pertence, carregado sob demanda
        /// </summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            // Returns the cached item, building and loading it on the first read when the item id
            // is non-blank. With a blank id it returns null.
            get
            {
                if (myPre_DFe_NFe_Det == null && !CALTARIX.Std.Extensions.Extensoes.IsNullOrWhiteSpace(myPdnfe_det_pis_pdnfe_det_id))
                {
                    // Reuses this object's connection when it is open, so the item loads on the
                    // same connection.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_pis_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        // Otherwise the item gets a separate connection from the connection
                        // string, and that connection is closed after its Carregar. The item is
                        // cached even when no row was found.
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_pis_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe_Det;
            }
            // Keeps the key in step with the assigned item. Null resets the key to empty, which
            // makes Carregar and Inserir throw.
            set
            {
                myPre_DFe_NFe_Det = value;

                if (value != null)
                {
                    myPdnfe_det_pis_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                }
                else
                {
                    myPdnfe_det_pis_pdnfe_det_id = string.Empty;
                }
            }
        }

		/// <summary>
		/// The item id serves as the parent link and as the lookup key of this row.
		/// </summary>
		private string myPdnfe_det_pis_pdnfe_det_id = string.Empty;

		private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;

        public string CST { get; set; } = string.Empty;

        public double vBC { get; set; } = 0d;

        public double pPIS { get; set; } = 0d;

        public double vPIS { get; set; } = 0d;

        public double qBCProd { get; set; } = 0d;

        public double vAliqProd { get; set; } = 0d;

		#endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        public clsPre_DFe_NFe_Det_PIS(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        /// <param name="sString_Conexao">String de conexão com o Banco de Dados</param>
        public clsPre_DFe_NFe_Det_PIS(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        /// <param name="objConexao">Classe de conexão com Banco de Dados (EVRANO)</param>
        public clsPre_DFe_NFe_Det_PIS(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Retorna o objeto no banco de dados a partir do ID dos parâmentros informados
        /// </summary>
        /// <returns>Booleano</returns>
        public bool Carregar()
        {
			// A blank key is rejected before any procedure is built.
			if (string.IsNullOrWhiteSpace(myPdnfe_det_pis_pdnfe_det_id))
            {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

			EVRANO.Stored_Procedure objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_PIS_Carregar_ID");

			// The key is a string here, declared Int to the procedure.
			objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_pis_pdnfe_det_id, false);
			{
				try
				{
					// Any exception from the call is rethrown as the one Traduzir_Erro returns.
					myConexao.Carregar_Stored_Procedure(objStoredProcedure, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				}
				catch (Exception exc)
				{
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
				}
			}

            // Only the first row of the first table is read. An empty table leaves the properties
            // unchanged and yields false.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }


			bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // bRetorno is computed before this line, because the DataSet is disposed here.
            objStoredProcedure.Retorno_DataSet.Dispose();

			return bRetorno;

        }
        /// <summary>
        /// Popula os dados nos objetos e atributos
        /// </summary>
        /// <param name="dsQry">DataSet</param>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

			myPdnfe_det_pis_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_pis_pdnfe_det_id"].ToString();
		
			// Clears the cache so the item is loaded again for the id just read.
			myPre_DFe_NFe_Det = null;
		
			CST = dsQry.Tables[0].Rows[0]["pdnfe_det_pis_CST"].ToString();
		
			vBC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_vBC"]);
		
			pPIS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_pPIS"]);
		
			vPIS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_vPIS"]);
		
			qBCProd = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_qBCProd"]);
		
			vAliqProd = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_vAliqProd"]);
		
        }

		private void Salvar()
		{
			
		}

        /// <summary>
        /// Insere os atributos dos objetos no banco de dados
        /// </summary>
        public void Inserir()
        {
			if (string.IsNullOrWhiteSpace(myPdnfe_det_pis_pdnfe_det_id))
            {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

			EVRANO.Stored_Procedure objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_PIS_Inserir");

            // The row is keyed by the item id, so no generated key is returned or read back.
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_pis_pdnfe_det_id, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_CST", System.Data.SqlDbType.VarChar, CST, false);
		
            // The numeric properties are doubles declared Decimal to the procedure.
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_vBC", System.Data.SqlDbType.Decimal, vBC, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_pPIS", System.Data.SqlDbType.Decimal, pPIS, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_vPIS", System.Data.SqlDbType.Decimal, vPIS, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_qBCProd", System.Data.SqlDbType.Decimal, qBCProd, false);

            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_pis_vAliqProd", System.Data.SqlDbType.Decimal, vAliqProd, false);
            {
                try
                {
                    myConexao.Executar_Stored_Procedure(objStoredProcedure);
                    // Flagged as loaded only after the insert call succeeds.
                    myCarregado = true;
                }
                catch (Exception exc)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
                }
            }

        }
	}
	#endregion
}
