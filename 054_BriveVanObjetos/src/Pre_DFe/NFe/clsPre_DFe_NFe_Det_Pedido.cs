/*
 * Stores the quantity that links one NFe detail line to one purchase-order item, and loads or
 * inserts that link through stored procedures. The row has no ID of its own, so Carregar finds it
 * by the pair of keys: the detail's ID and the order item's Pkey. Each side is kept as a string
 * key plus a cached object that is loaded lazily. Setting an object copies its key, and loading a
 * row resets both caches. Inserir reads no key back; it only marks the object as loaded.
 */
using System;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

using EVRANO;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Classe BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe_Det_Pedido
    /// </summary>
    public class clsPre_DFe_NFe_Det_Pedido : ClasseBase
	{
		#region Construtores

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		public clsPre_DFe_NFe_Det_Pedido(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		/// <param name="sString_Conexao">string de conexão com o Banco de dados</param>
		public clsPre_DFe_NFe_Det_Pedido(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		public clsPre_DFe_NFe_Det_Pedido(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		#region Campos
		/// <summary>
		/// Together, the detail key and the order-item key identify this row.
		/// </summary>
		private string myPdnfe_det_buoi_pdnfe_det_id = String.Empty;
		private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;
		private string myPdnfe_det_buoi_buoi_fkey = String.Empty;
		private clsPedido_Compra_Item myPedido_Compra_Item = null;
		#endregion
		#region Propriedades
		/// <summary>
		/// Determina o endereço do Pre_DFe_NFe_Det
		/// </summary>
		public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
		{
			get
			{
				// Loads only when nothing is cached and the key is not blank, sharing an open
				// connection or else using a separate one that is closed after the load.
				if (myPre_DFe_NFe_Det == null && !myPdnfe_det_buoi_pdnfe_det_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
                        // The shared connection is passed as is, so the detail loads over the same
                        // open connection as this object.
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
						myPre_DFe_NFe_Det.ID = myPdnfe_det_buoi_pdnfe_det_id;
						myPre_DFe_NFe_Det.Carregar();
					}
					else
					{
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
						myPre_DFe_NFe_Det.ID = myPdnfe_det_buoi_pdnfe_det_id;
						myPre_DFe_NFe_Det.Carregar();
						// Closes the separate connection used for this load; the detail stays
						// cached.
						myPre_DFe_NFe_Det.Conexao.Fechar();
					}
                }

				return myPre_DFe_NFe_Det;
			}
			set 
			{
				// Assigning a detail copies its current ID into the key, and assigning null clears
				// it.
				myPre_DFe_NFe_Det = value;
                if (value != null)
                    myPdnfe_det_buoi_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                else
                    myPdnfe_det_buoi_pdnfe_det_id = String.Empty;
            }
		}//fim Propriedade Pre_DFe_NFe_Det

        /// <summary>
        /// Determina o endereço do Item do Pedido de Compra
        /// </summary>
        public clsPedido_Compra_Item Pedido_Compra_Item
        {
            get
            {
                if (myPedido_Compra_Item == null && !myPdnfe_det_buoi_buoi_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);
                        // Order items are keyed by Pkey rather than ID, so the stored key goes
                        // into Pkey before Carregar runs.
                        myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_buoi_fkey;
                        myPedido_Compra_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_buoi_fkey;
                        myPedido_Compra_Item.Carregar();
                        myPedido_Compra_Item.Conexao.Fechar();
                    }
                }

                return myPedido_Compra_Item;
            }
            set
            {
                // The key mirrors the item's Pkey at the moment it is assigned; null clears it.
                myPedido_Compra_Item = value;
                if (value != null)
                    myPdnfe_det_buoi_buoi_fkey = myPedido_Compra_Item.Pkey;
                else
                    myPdnfe_det_buoi_buoi_fkey = String.Empty;
            }
        }//fim Propriedade Pedido_Compra_Item

        /// <summary>
		/// Determina o Quantidade
		/// </summary>
		public double Quantidade { get; set; } = 0;
		#endregion
		#region Métodos

		#region Carregar
		/// <summary>
		/// Carrega os dados do objeto através das Primary-Keys 
		/// </summary>
		/// <returns>Retorna se carregou o objeto com sucesso</returns>
		public bool Carregar()
		{
			// Both keys are required because the procedure looks the row up by the pair.
			if (String.IsNullOrWhiteSpace(myPdnfe_det_buoi_pdnfe_det_id))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
			}
            
            if (String.IsNullOrWhiteSpace(myPdnfe_det_buoi_buoi_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido_Compra_Item"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Pedido_Carregar_ID");
			sp.Adicionar_Parametro("@pdnfe_det_buoi_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_buoi_pdnfe_det_id);
            sp.Adicionar_Parametro("@pdnfe_det_buoi_buoi_fkey", SqlDbType.Char, myPdnfe_det_buoi_buoi_fkey);

            bool bRetorno;
			try
			{
				// Failures are passed through Erros.Traduzir_Erro and rethrown.
				myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.SomarCarga);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
			// With no matching row, the keys and Quantidade keep their values and the method
			// returns false. With a match, only the first row is read.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
                _Carregar_Campos(sp.Retorno_DataSet);
			}
			bRetorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
			sp.Retorno_DataSet.Dispose();
			return bRetorno;
		}

		/// <summary>
		/// Carrega um DataSet com os campos no objeto.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			// Both keys are overwritten with the stored values, and both caches are cleared so the
			// getters reload from the new keys.
			myPdnfe_det_buoi_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_pdnfe_det_id"].ToString();
			myPre_DFe_NFe_Det = null;
            myPdnfe_det_buoi_buoi_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_buoi_fkey"].ToString();
            myPedido_Compra_Item = null;
			Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_quantidade"]);
		}
		#endregion
		#region Salvar
		private void Salvar()
		{
		}//fim Salvar
		#endregion

		#region Inserir
		/// <summary>
		/// Inserir os dados do objeto no banco de dados.
		/// </summary>
		public void Inserir()
		{
			// Only the detail key is checked here.
			if (String.IsNullOrWhiteSpace(myPdnfe_det_buoi_pdnfe_det_id))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
			}
            
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_Pedido_Inserir");
			sp.Adicionar_Parametro("@pdnfe_det_buoi_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_buoi_pdnfe_det_id);
            // The key sent is taken from the cached item's Pkey, not from the key field, so
            // Pedido_Compra_Item must hold an object, assigned or loaded through its getter,
            // before this call.
            sp.Adicionar_Parametro("@pdnfe_det_buoi_buoi_fkey", SqlDbType.Char, myPedido_Compra_Item.Pkey);
            sp.Adicionar_Parametro("@pdnfe_det_buoi_quantidade", SqlDbType.Decimal, Quantidade);
            
            try
			{
				myConexao.Executar_Stored_Procedure(sp);
				// No key comes back, because the pair of keys already identifies the row; success
				// only sets myCarregado.
				myCarregado = true;
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
		}//fim Inserir
		#endregion

		#endregion
    }//fim Classe clsPre_DFe_NFe_Det_Pedido
}//fim Namespace
