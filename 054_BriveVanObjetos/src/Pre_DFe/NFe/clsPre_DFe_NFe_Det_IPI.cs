/*
 * Loads and inserts one IPI tax row for a note item through the Pre_DFe_NFe_Det_IPI stored
 * procedures, using the item id as the only key. Carregar fetches the row for that id and passes
 * the first row to _Carregar_Campos, which fills six text properties and five numeric ones.
 * Inserir sends the item id and all eleven properties to the insert procedure. The private item id
 * links the Pre_DFe_NFe_Det property to both methods, and that property lazily loads the item
 * itself. The id can only be set from outside through the property setter, so assign the item
 * before Carregar or Inserir, because both throw on a blank id.
 */
using System;
using System.Data;
using EVRANO;
using EVRANO.Classes;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    #region Diagrama.Acoes___Classe_
    /// <summary>
    /// Classe de representação de tabela [Pre_DFe_NFe_Det_IPI]
    /// </summary>
    public class clsPre_DFe_NFe_Det_IPI : EVRANO.Classes.ClasseBase
    {
		
		#region Propriedades

        /// <summary>
        /// Item da nota ao qual o IPI pertence, carregado sob demanda
        /// </summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            // Loads the item only when nothing is cached and the stored item id is non-blank, then
            // keeps it for later reads. A blank id makes the getter return null without touching
            // the database.
            get
            {
                if (myPre_DFe_NFe_Det == null && !CALTARIX.Std.Extensions.Extensoes.IsNullOrWhiteSpace(myPdnfe_det_ipi_pdnfe_det_id))
                {
                    // An open connection is shared with the item so its load runs on the caller's
                    // connection.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_ipi_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        // With the connection not open, the item builds its own from the
                        // connection string and closes it after Carregar. The item object is
                        // cached whether or not a row was found.
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_ipi_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe_Det;
            }
            // Setting an item copies its ID into the key field, and setting null empties the key,
            // after which Carregar and Inserir throw.
            set
            {
                myPre_DFe_NFe_Det = value;

                if (value != null)
                {
                    myPdnfe_det_ipi_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                }
                else
                {
                    myPdnfe_det_ipi_pdnfe_det_id = string.Empty;
                }
            }
        }

		/// <summary>
		/// This item id is both the link to the parent item and the key of this tax row, and it is
		/// rewritten on every load.
		/// </summary>
		private string myPdnfe_det_ipi_pdnfe_det_id = string.Empty;

		/// <summary>
		/// Cache for the lazily loaded item. Null means it is not loaded yet or was reset by
		/// _Carregar_Campos or the setter.
		/// </summary>
		private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;

        public string clEnq { get; set; } = string.Empty;

        public string CNPJProd { get; set; } = string.Empty;

        public string cSelo { get; set; } = string.Empty;

        public string qSelo { get; set; } = string.Empty;

        public string cEnq { get; set; } = string.Empty;

        public string CST { get; set; } = string.Empty;

        public double vBC { get; set; } = 0d;

        public double pIPI { get; set; } = 0d;

        public double qUnid { get; set; } = 0d;

        public double vUnid { get; set; } = 0d;

        public double vIPI { get; set; } = 0d;

		#endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        public clsPre_DFe_NFe_Det_IPI(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        /// <param name="sString_Conexao">String de conexão com o Banco de Dados</param>
        public clsPre_DFe_NFe_Det_IPI(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        /// <param name="objConexao">Classe de conexão com Banco de Dados (EVRANO)</param>
        public clsPre_DFe_NFe_Det_IPI(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Retorna o objeto no banco de dados a partir do ID dos parâmentros informados
        /// </summary>
        /// <returns>Booleano</returns>
        public bool Carregar()
        {
			// Rejects a blank item id before building the procedure call.
			if (string.IsNullOrWhiteSpace(myPdnfe_det_ipi_pdnfe_det_id))
            {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

			EVRANO.Stored_Procedure objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_IPI_Carregar_ID");

			// The key is held as a string but declared Int to the procedure.
			objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_ipi_pdnfe_det_id, false);
			{
				try
				{
					// Exceptions from the call are replaced by the one built by Traduzir_Erro, so
					// the caller never receives the raw database exception.
					myConexao.Carregar_Stored_Procedure(objStoredProcedure, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				}
				catch (Exception exc)
				{
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
				}
			}

            // Fields are copied only when the first table has a row. Otherwise the properties keep
            // their previous values and false is returned.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }


			bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the row count has been read into bRetorno.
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

			myPdnfe_det_ipi_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_pdnfe_det_id"].ToString();
		
			// Drops the cached item so Pre_DFe_NFe_Det reloads it for the id read from this row.
			myPre_DFe_NFe_Det = null;
		
			// The six text columns go through ToString, so a DBNull value arrives as an empty
			// string rather than failing.
			clEnq = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_clEnq"].ToString();
		
			CNPJProd = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_CNPJProd"].ToString();
		
			cSelo = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_cSelo"].ToString();
		
			qSelo = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_qSelo"].ToString();
		
			cEnq = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_cEnq"].ToString();
		
			CST = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_CST"].ToString();
		
			vBC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_vBC"]);
		
			pIPI = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_pIPI"]);
		
			qUnid = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_qUnid"]);
		
			vUnid = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_vUnid"]);
		
			vIPI = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_vIPI"]);
		
        }

		private void Salvar()
		{
			
		}

        /// <summary>
        /// Insere os atributos dos objetos no banco de dados
        /// </summary>
        public void Inserir()
        {
			// The same item id check as Carregar guards the insert, because it is the row's key.
			if (string.IsNullOrWhiteSpace(myPdnfe_det_ipi_pdnfe_det_id))
            {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

			EVRANO.Stored_Procedure objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_IPI_Inserir");

            // No return parameter is added, and the row is found again later by the same item id.
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_ipi_pdnfe_det_id, false);
		
            // Text values go as VarChar, and the five numeric values below are doubles declared
            // Decimal.
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_clEnq", System.Data.SqlDbType.VarChar, clEnq, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_CNPJProd", System.Data.SqlDbType.VarChar, CNPJProd, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_cSelo", System.Data.SqlDbType.VarChar, cSelo, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_qSelo", System.Data.SqlDbType.VarChar, qSelo, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_cEnq", System.Data.SqlDbType.VarChar, cEnq, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_CST", System.Data.SqlDbType.VarChar, CST, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_vBC", System.Data.SqlDbType.Decimal, vBC, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_pIPI", System.Data.SqlDbType.Decimal, pIPI, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_qUnid", System.Data.SqlDbType.Decimal, qUnid, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_vUnid", System.Data.SqlDbType.Decimal, vUnid, false);

            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_ipi_vIPI", System.Data.SqlDbType.Decimal, vIPI, false);
            {
                try
                {
                    myConexao.Executar_Stored_Procedure(objStoredProcedure);
                    // Set only after Executar_Stored_Procedure returns. On failure the translated
                    // exception leaves the flag unchanged.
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
