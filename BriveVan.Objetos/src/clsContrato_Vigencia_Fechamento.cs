/*
 * Maps one closing record of a contract vigencia to the Contrato_Vigencia_Fechamento table through
 * stored procedures, with its item rows held in Itens. The vigencia, the creating session and the
 * sales order are kept as raw keys and loaded only on the first read of their property, reusing
 * myConexao when it is open. Salvar inserts while ID is still int.MinValue and updates afterwards;
 * Carregar, Excluir, Excluir_Itens and both Associar methods require a set ID and throw otherwise.
 * Excluir removes the items and then the header inside one transaction.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
	[CALTARIX_TabelaMetadado("Contrato_Vigencia_Fechamento","cvfch_id", false)]
	public partial class clsContrato_Vigencia_Fechamento : ClasseBaseV2<clsContrato_Vigencia_Fechamento>
	{   	
		//Chave Primária
		public int ID { get; set; } = int.MinValue;
		/// <summary>
		/// Key of the related vigencia; int.MinValue means none, and the Vigencia property keeps it
		/// in step with the cached object in myVigencia.
		/// </summary>
		private int myCvfch_ctrvg_id = int.MinValue;
		private clsContrato_Vigencia myVigencia;
		/// <summary>
		/// Key of the creating session as text; string.Empty means none. Salvar sends mySessao.ID
		/// instead of this value.
		/// </summary>
		private string myCvfch_sessa_id = string.Empty;
		private clsSessao mySessao_Criacao;
		public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
		public string Observacoes { get; set; } = string.Empty;
		/// <summary>
		/// Key of the linked sales order; empty or whitespace means no order, and Pedido_Venda then
		/// returns null.
		/// </summary>
		private string myCvfch_selo_fkey = string.Empty;
		private clsPedido_Venda myPedido_Venda;

		/// <summary>
		/// Rebuilt from the second result table on every load; Salvar does not write these items,
		/// since each item has its own Inserir.
		/// </summary>
		public List<clsContrato_Vigencia_Fechamento_Item> Itens { get; private set; } = new List<clsContrato_Vigencia_Fechamento_Item>();

		public int Vigencia_ID
		{
			get
			{
				return myCvfch_ctrvg_id;
			}

		}

		public clsContrato_Vigencia Vigencia
		{
			get
			{
				// Loads only once: a null cache with a set key triggers the load, and the cached
				// object is returned until the setter or Carregar resets it.
				if (myVigencia == null && myCvfch_ctrvg_id != int.MinValue)
				{
					// An open connection is shared and left open; otherwise a new connection is
					// built from the same connection string and closed right after loading.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
						myVigencia.ID = myCvfch_ctrvg_id;
						myVigencia.Carregar();
					}
					else
					{
						myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
						myVigencia.ID = myCvfch_ctrvg_id;
						myVigencia.Carregar();
						myVigencia.Conexao.Fechar();
					}
				}

				return myVigencia;
			}
			set
			{
				myVigencia = value;
				if (value != null) myCvfch_ctrvg_id = myVigencia.ID; else myCvfch_ctrvg_id = int.MinValue;
			}
		}

		public clsSessao Sessao_Criacao
		{
			get
			{
				// Same lazy pattern as Vigencia, but the session is built from myUsuario, and an
				// empty key means no creating session is known.
				if (mySessao_Criacao == null && myCvfch_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myCvfch_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myCvfch_sessa_id;
						mySessao_Criacao.Carregar();
						mySessao_Criacao.Conexao.Fechar();
					}
				}

				return mySessao_Criacao;
			}
			set
			{
				mySessao_Criacao = value;
				if (value != null) myCvfch_sessa_id = mySessao_Criacao.ID; else myCvfch_sessa_id = string.Empty;
			}
		}

		public string Pedido_Venda_ID
		{
			get
			{
				return myCvfch_selo_fkey;
			}

		}

		public clsPedido_Venda Pedido_Venda
		{
			get
			{
				// Unlike the integer keys, this key is tested for whitespace, so "" and "  " both
				// mean no linked order.
				if (myPedido_Venda == null && !myCvfch_selo_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
						myPedido_Venda.Pkey = myCvfch_selo_fkey;
						myPedido_Venda.Carregar();
					}
					else
					{
						myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
						myPedido_Venda.Pkey = myCvfch_selo_fkey;
						myPedido_Venda.Carregar();
						myPedido_Venda.Conexao.Fechar();
					}
				}

				return myPedido_Venda;
			}
			private set
			{
				myPedido_Venda = value;
				if (value != null) myCvfch_selo_fkey = myPedido_Venda.Pkey; else myCvfch_selo_fkey = string.Empty;
			}
		}

	    public clsContrato_Vigencia_Fechamento(clsSessao objSessao) : base(objSessao){}
	    public clsContrato_Vigencia_Fechamento(clsSessao objSessao,string sString_Conexao) : base(objSessao, sString_Conexao){}
	    public clsContrato_Vigencia_Fechamento(clsSessao objSessao,ConexaoSqlClient objConexao) : base(objSessao, objConexao){}


	    public void Salvar()
	    {
			Stored_Procedure objSP;

			// Example: a new object with ID int.MinValue goes to the insert procedure, whose
			// @chave return value (say 42) becomes ID, so a second Salvar call updates row 42.
			if(ID == int.MinValue)
			{
				objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Salvar_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
				objSP.Adicionar_Parametro("@cvfch_ctrvg_id", System.Data.SqlDbType.Int, myCvfch_ctrvg_id);
				// The creating session is the current mySessao at insert time, not Sessao_Criacao.
				objSP.Adicionar_Parametro("@cvfch_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
			}
			else
			{
				// The update sends only ID and Observacoes, so the vigencia and the creating
				// session cannot change after the first save.
				objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Atualizar");
				objSP.Adicionar_Parametro("@cvfch_id", System.Data.SqlDbType.Int, ID);
			}
			objSP.Adicionar_Parametro("@cvfch_observacoes", System.Data.SqlDbType.VarChar, Observacoes);
			
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch(Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}

			// ID is still int.MinValue here only on the insert path; a failed procedure throws
			// above and leaves ID unset.
			if(ID == int.MinValue)
			{
				ID = Convert.ToInt32(objSP.Retorno_Valor);
				myCarregado = true;
			}
		}

		public bool Carregar()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Carregar_ID");
			objSP.Adicionar_Parametro("@cvfch_id", System.Data.SqlDbType.Char, ID);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.RETORNA_DATASET);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}

			// With no row in table 0 the fields keep their current values and Carregar returns
			// false.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool bReturn = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bReturn;
		}

		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			// Each reload clears every cached related object next to its key, so a later read of
			// Vigencia, Pedido_Venda or Sessao_Criacao loads the object for the new key.
			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfch_id"]);
			myCvfch_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfch_ctrvg_id"]);
			myVigencia = null;
			myCvfch_selo_fkey = dsQry.Tables[0].Rows[0]["cvfch_selo_fkey"].ToString();
			myPedido_Venda = null;
			myCvfch_sessa_id = dsQry.Tables[0].Rows[0]["cvfch_sessa_id"].ToString();
			mySessao_Criacao = null;
			Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvfch_criacao_data"]);
			Observacoes = dsQry.Tables[0].Rows[0]["cvfch_observacoes"].ToString();

			// Table 1 lists item IDs; each item is loaded with its own Carregar call, so a closing
			// with n items costs n extra procedure calls.
			Itens = new List<clsContrato_Vigencia_Fechamento_Item>();
			foreach (DataRow item in dsQry.Tables[1].Rows)
			{
				clsContrato_Vigencia_Fechamento_Item aux = new clsContrato_Vigencia_Fechamento_Item(mySessao, myConexao);
				aux.ID = Convert.ToInt32(item["cvfit_id"]);
				aux.Carregar();

				// Reading Produto forces its lazy load now; Unidade_Medida is read the same way
				// and skipped when there is no product.
				_ = aux.Produto;
				_ = aux.Produto?.Unidade_Medida;

				Itens.Add(aux);
			}
		}

		public void Excluir()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Excluir");
			objSP.Adicionar_Parametro("@cvfch_id", System.Data.SqlDbType.Int, ID);

			try
			{
				// Items are deleted before the header in one transaction, so a failure in either
				// step rolls back both and no item row is left pointing at a deleted header.
				myConexao.Transacao_Begin();
				Excluir_Itens();
				myConexao.Executar_Stored_Procedure(objSP);
				myConexao.Transacao_Commit();
			}
			catch (Exception eGeneric)
			{
				myConexao.Transacao_Rollback();
				throw Erros.Traduzir_Erro(eGeneric);
			}
		}

		/// <summary>
		/// Can be called alone to clear the items while keeping the header; from Excluir it runs
		/// inside that transaction.
		/// </summary>
		public void Excluir_Itens()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Excluir_Itens");
			objSP.Adicionar_Parametro("@cvfch_id", System.Data.SqlDbType.Int, ID);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}
		}

		/// <summary>
		/// Only the stored row changes; myCvfch_selo_fkey keeps its old value until the next
		/// Carregar. Guid.Parse runs before the try, so a Pkey that is not a GUID throws
		/// FormatException without passing through Erros.Traduzir_Erro.
		/// </summary>
		public void Associar_Pedido(clsPedido_Venda pedido)
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Associar_Pedido");
			objSP.Adicionar_Parametro("@cvfch_id", System.Data.SqlDbType.Int, ID);
			objSP.Adicionar_Parametro("@cvfch_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(pedido.Pkey));

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}
		}
		
		public void Associar_Orcamento(clsOrcamento orcamento)
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Associar_Orcamento");
			objSP.Adicionar_Parametro("@cvfch_id", System.Data.SqlDbType.Int, ID);
			objSP.Adicionar_Parametro("@cvfch_sebu_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(orcamento.Pkey));

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}
		}
	}
}
#pragma warning restore CS1591
