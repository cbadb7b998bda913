/*
 * Loads, saves and deletes one lot of a note item's product through the Pre_DFe_NFe_Det_Prod_Lotes
 * stored procedures, keyed by its own ID. Carregar fills the lot number, quantity and item id from
 * the first returned row via _Carregar_Campos. Salvar inserts when ID is blank and updates
 * otherwise, and Excluir deletes by ID. The lot stores the id of a note item, not of a product,
 * and the Pre_DFe_NFe_Det_Prod property rebuilds the product from that item id when first read.
 * After an insert the returned key becomes ID, so later Salvar calls on the same object update
 * instead of inserting again.
 */
using System;
using CALTARIX.Std.Extensions;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO.Classes;
using EVRANO.Enumeradores;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    #region Diagrama.Acoes___Classe_
    /// <summary>
    /// Classe de representação de tabela [Pre_DFe_NFe_Det_Prod_Lotes]
    /// </summary>
    public class clsPre_DFe_NFe_Det_Prod_Lotes : EVRANO.Classes.ClasseBase
    {
		
		#region Propriedades
        /// <summary>
        /// Produto do item da nota ao qual o lote pertence, carregado sob demanda
        /// </summary>
        public clsPre_DFe_NFe_Det_Prod Pre_DFe_NFe_Det_Prod
        {
            // Builds and loads the product only when none is cached and the stored item id is
            // non-blank, then caches it. A blank id returns null.
            get
            {
                if (myPre_DFe_NFe_Det_Prod == null && !CALTARIX.Std.Extensions.Extensoes.IsNullOrWhiteSpace(myPdnfe_lote_det_prod_pdnfe_det_id))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // With an open connection, both the product and a new item object share
                        // it. The item carries only the stored id and is attached to the product
                        // before the product's Carregar runs.
                        myPre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(mySessao, myConexao);
                        clsPre_DFe_NFe_Det objDet = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        objDet.ID = myPdnfe_lote_det_prod_pdnfe_det_id;
                        myPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = objDet;
                        myPre_DFe_NFe_Det_Prod.Carregar();
                    }
                    else
                    {
                        // Without an open connection, the product and item are created from the
                        // connection string, and the product's connection is closed after loading.
                        // The product is cached even if its Carregar result is not true.
                        myPre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(mySessao, myConexao.String_Conexao);
                        clsPre_DFe_NFe_Det objDet = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        objDet.ID = myPdnfe_lote_det_prod_pdnfe_det_id;
                        myPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = objDet;
                        myPre_DFe_NFe_Det_Prod.Carregar();
                        myPre_DFe_NFe_Det_Prod.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe_Det_Prod;
            }
            set
            {
                myPre_DFe_NFe_Det_Prod = value;

                if (value != null)
                {
                    // The lot keeps the item id taken from the product's Pre_DFe_NFe_Det. That
                    // property is dereferenced here, so it must be non-null when a product is
                    // assigned.
                    myPdnfe_lote_det_prod_pdnfe_det_id = myPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det.ID;
                }
                else
                {
                    // Assigning null empties the item link, which Salvar then sends as the item id
                    // on insert.
                    myPdnfe_lote_det_prod_pdnfe_det_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// The lot's own key. Blank means not yet saved, which selects the insert branch in Salvar
        /// and makes Carregar and Excluir throw.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// The item id that links the lot to its product. It is written by the setter and by
        /// _Carregar_Campos, and it is sent only on insert.
        /// </summary>
        private string myPdnfe_lote_det_prod_pdnfe_det_id = string.Empty;

        private clsPre_DFe_NFe_Det_Prod myPre_DFe_NFe_Det_Prod = null;

        public string Lote { get; set; } = string.Empty;

        public double Quantidade { get; set; } = 0d;

		#endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        public clsPre_DFe_NFe_Det_Prod_Lotes(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        /// <param name="sString_Conexao">String de conexão com o Banco de Dados</param>
        public clsPre_DFe_NFe_Det_Prod_Lotes(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSessao">Sessão do Sistema</param>
        /// <param name="objConexao">Classe de conexão com Banco de Dados (EVRANO)</param>
        public clsPre_DFe_NFe_Det_Prod_Lotes(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Retorna o objeto no banco de dados a partir do ID dos parâmentros informados
        /// </summary>
        /// <returns>Booleano</returns>
        public bool Carregar()
        {
			// Carregar looks the lot up by its own ID, not by the item link, so a blank ID is
			// rejected first.
			if (string.IsNullOrWhiteSpace(ID))
            {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

			EVRANO.Stored_Procedure objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Carregar_ID");

			objStoredProcedure.Adicionar_Parametro("@pdnfe_lote_id", System.Data.SqlDbType.Int, ID, false);
			{
				try
				{
					myConexao.Carregar_Stored_Procedure(objStoredProcedure, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				}
				catch (Exception exc)
				{
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
				}
			}

            // Only the first row is read. With none, the properties keep their values and false is
            // returned after the DataSet is disposed.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }


			bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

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

			ID = dsQry.Tables[0].Rows[0]["pdnfe_lote_id"].ToString();
		
			myPdnfe_lote_det_prod_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_lote_det_prod_pdnfe_det_id"].ToString();
		
			// Clears the cached product so the getter rebuilds it for the item id just read.
			myPre_DFe_NFe_Det_Prod = null;
		
			Lote = dsQry.Tables[0].Rows[0]["pdnfe_lote_numero"].ToString();
		
			Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_lote_qtde"]);
		
        }
        /// <summary>
        /// Insere ou atualiza os atributos dos objetos no banco de dados de acordo com a existência do ID
        /// </summary>
        public void Salvar()
        {
    		EVRANO.Stored_Procedure objStoredProcedure;
			// ID decides the branch. For example, a blank ID inserts and a value such as "42"
			// updates that row.
			if (string.IsNullOrWhiteSpace(ID))
            {
				objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Salvar_Inserir");
				// The insert registers a return parameter whose value is read back as the new ID
				// once the call succeeds.
				objStoredProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
				// The item link is passed only on insert. The update branch does not send it, so
				// it is left out of the update call.
				objStoredProcedure.Adicionar_Parametro("@pdnfe_lote_det_prod_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_lote_det_prod_pdnfe_det_id, false);
            }
			else
			{
				objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Salvar_Atualizar");
				objStoredProcedure.Adicionar_Parametro("@pdnfe_lote_id", System.Data.SqlDbType.Int, ID, false);
			}
		
            // Lot number and quantity are added in both branches, so insert and update share them.
            objStoredProcedure.Adicionar_Parametro("@pdnfe_lote_numero", System.Data.SqlDbType.VarChar, Lote, false);
		
            objStoredProcedure.Adicionar_Parametro("@pdnfe_lote_qtde", System.Data.SqlDbType.Decimal, Quantidade, false);
            {
                try
                {
                    myConexao.Executar_Stored_Procedure(objStoredProcedure);
                }
                catch (Exception exc)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
                }
            }

			// ID is still blank here only when the insert branch ran, so this captures the new
			// key. For example, a returned 42 becomes ID "42" and the next Salvar updates.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID = objStoredProcedure.Retorno_Valor.ToString();
				myCarregado = true;
			}

        }		
        /// <summary>
        /// Deleta o registro do banco de dados, caso não exista dependências
        /// </summary>
        public void Excluir()
        {
			// Excluir needs a saved ID and throws before any call when it is blank.
			if (string.IsNullOrWhiteSpace(ID))
            {
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

			EVRANO.Stored_Procedure objStoredProcedure = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Excluir");

            objStoredProcedure.Adicionar_Parametro("@pdnfe_lote_id", System.Data.SqlDbType.Int, ID, false);
            {
                try
                {
                    // After a successful delete, ID and the other fields are left unchanged, so a
                    // later Salvar on this object would take the update branch.
                    myConexao.Executar_Stored_Procedure(objStoredProcedure);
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
