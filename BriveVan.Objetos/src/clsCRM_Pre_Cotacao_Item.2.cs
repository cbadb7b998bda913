/*
 * Holds one pre-quotation item row, its optional product link, and twenty slots each of text,
 * date, numeric and boolean extension data. Carregar reads the item and its extension columns by
 * integer ID. Salvar inserts when ID is still int.MinValue and updates otherwise, then writes the
 * extension data, all inside one transaction. The parent pre-quotation and the product are loaded
 * lazily from their stored keys. A fresh load drops any cached objects so they follow the new
 * keys.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using System.Diagnostics;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsCRM_Pre_Cotacao_Item : ClasseBase
	{
		/// <summary>
		/// Number of slots per extension type. The loops run i from 1 to this value inclusive and
		/// format it with two digits, so slot 7 maps to columns such as pcixt_varchar_07 and slot
		/// 20 to pcixt_bit_20.
		/// </summary>
		private const int cntMaxExtensaoCadastral = 20;

		/// <summary>
		/// int.MinValue marks an item not yet in the database: Carregar refuses it and Salvar takes
		/// the insert path on it.
		/// </summary>
		public int ID { get; set; } = int.MinValue;
		public int Tipo { get; set; } = 0;
		public string TAG_PartNumber { get; set; } = string.Empty;
		public string Descritivo_Texto { get; set; } = string.Empty;
		public string Descritivo_HTML { get; set; } = string.Empty;
		public decimal Quantidade { get => _Quantidade; set => _Quantidade = value; }
		public decimal Desconto_Percentual { get => _Desconto_Percentual; set => _Desconto_Percentual = value; }
		public string Observacoes { get; set; } = string.Empty;

		private string myCpcit_crmpc_id = string.Empty;
		/// <summary>
		/// Read-only view of the parent key. It changes only through the Pre_Cotacao setter or a
		/// load.
		/// </summary>
		public string Pre_Cotacao_ID
		{
			get => myCpcit_crmpc_id;
		}
		public clsCRM_Pre_Cotacao Pre_Cotacao
		{
			// Reuses the open shared connection if there is one; otherwise it opens a separate
			// connection from the connection string and closes it after Carregar. Returns null
			// when no parent key is set.
			get
			{
				if ((myPre_Cotacao == null) && (!myCpcit_crmpc_id.IsNullOrWhiteSpace()))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao);

						myPre_Cotacao.ID = myCpcit_crmpc_id;

						myPre_Cotacao.Carregar();
					}
					else
					{
						myPre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao.String_Conexao);

						myPre_Cotacao.ID = myCpcit_crmpc_id;

						myPre_Cotacao.Carregar();
						myPre_Cotacao.Conexao.Fechar();
					}
				}

				return myPre_Cotacao;
			}
			set
			{
				myPre_Cotacao = value;

				if (value != null)
					myCpcit_crmpc_id = myPre_Cotacao.ID;
				else
					myCpcit_crmpc_id = string.Empty;
			}
		}

		private string myCpcit_prod_fkey = string.Empty;
		/// <summary>
		/// Product key as stored. Salvar writes an empty value as a database NULL.
		/// </summary>
		public string Produto_ID
		{
			get => myCpcit_prod_fkey;
		}
		public clsProduto Produto
		{
			// On first read with a key set, loads the product by Pkey and caches it. A separately
			// opened connection is closed once loading ends.
			get
			{
				if ((myProduto == null) && (!myCpcit_prod_fkey.IsNullOrWhiteSpace()))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);

						myProduto.Pkey = myCpcit_prod_fkey;

						myProduto.Carregar();
					}
					else
					{
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);

						myProduto.Pkey = myCpcit_prod_fkey;

						myProduto.Carregar();
						myProduto.Conexao.Fechar();
					}
				}

				return myProduto;
			}
			set
			{
				// Setting the product also sets the key that Salvar writes. Null clears it, so the
				// item is saved without a product.
				myProduto = value;

				if (value != null)
					myCpcit_prod_fkey = myProduto.Pkey;
				else
					myCpcit_prod_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Replaced with a new instance on every load, so a reference taken before a load no longer
		/// reflects this object.
		/// </summary>
		public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

		private clsCRM_Pre_Cotacao? myPre_Cotacao = null;
		private clsProduto? myProduto = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _Quantidade = decimal.Zero;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _Desconto_Percentual = decimal.Zero;


		public clsCRM_Pre_Cotacao_Item(clsSessao objSessao) : base(objSessao) { }
		public clsCRM_Pre_Cotacao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCRM_Pre_Cotacao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		/// Returns true if the row exists. When there is no row, the current fields are kept and
		/// false is returned.
		/// </summary>
		public bool Carregar()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Carregar_ID");

			sp.Adicionar_Parametro("@cpcit_id", System.Data.SqlDbType.Int, ID);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Tabela);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(sp.Retorno_DataSet);
			}

			bool retorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

			sp.Retorno_DataSet.Dispose();
			sp = null;

			return retorno;
		}

		/// <summary>
		/// Expects the row to carry all item columns plus the eighty extension columns for slots 01
		/// to 20. Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so the id, tipo,
		/// quantidade and desconto columns must hold values.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			
			ID =			Convert.ToInt32(dsQry.Tables[0].Rows[0]["cpcit_id"]);
			Tipo =			Convert.ToInt32(dsQry.Tables[0].Rows[0]["cpcit_tipo"]);

			TAG_PartNumber = dsQry.Tables[0].Rows[0]["cpcit_tag_partnumber"].ToString();
			Descritivo_Texto = dsQry.Tables[0].Rows[0]["cpcit_descritivo_texto"].ToString();
			Descritivo_HTML = dsQry.Tables[0].Rows[0]["cpcit_descritivo_html"].ToString();

			Quantidade =	Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cpcit_quantidade"]);
			Desconto_Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cpcit_desconto_perc"]);

			Observacoes = dsQry.Tables[0].Rows[0]["cpcit_observacoes"].ToString();

			myCpcit_crmpc_id = dsQry.Tables[0].Rows[0]["cpcit_crmpc_id"].ToString();
			// Clearing the cached parent and product forces the properties to reload them from the
			// keys just read.
			myPre_Cotacao = null;

			myCpcit_prod_fkey = dsQry.Tables[0].Rows[0]["cpcit_prod_fkey"].ToString();
			myProduto = null;

			Extensao_Cadastral = new clsExtensao_Cadastral();

			for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
			{
				// Text slots are trimmed. NULL date, numeric and bit slots become
				// DateTime.MinValue, zero and false. Salvar sends MinValue dates back as NULL, but
				// writes zero and false as values, so a NULL numeric or bit column reads back as 0
				// or false after one load and save.
				Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"pcixt_varchar_{i:00}"].ToString().Trim());

				if (!dsQry.Tables[0].Rows[0][$"pcixt_datetime_{i:00}"].Equals(DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"pcixt_datetime_{i:00}"]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

				if (!dsQry.Tables[0].Rows[0][$"pcixt_numeric_{i:00}"].Equals(DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"pcixt_numeric_{i:00}"]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, decimal.Zero);

				if (!dsQry.Tables[0].Rows[0][$"pcixt_bit_{i:00}"].Equals(DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"pcixt_bit_{i:00}"]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
			}
		}

		/// <summary>
		/// Only the insert path sends the parent key. An update leaves the stored parent as it was,
		/// so changing Pre_Cotacao on an already saved item is not written by this method.
		/// </summary>
		public void Salvar()
		{
			CALTARIX.Stored_Procedure sp;

			if (ID == int.MinValue)
			{
				sp = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Inserir");
				
				sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

				sp.Adicionar_Parametro("@cpcit_crmpc_id", System.Data.SqlDbType.Int, myCpcit_crmpc_id);
			}
			else
			{
				sp = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Atualizar");
				sp.Adicionar_Parametro("@cpcit_id", System.Data.SqlDbType.Int, ID);
			}

			sp.Adicionar_Parametro("@cpcit_tipo", System.Data.SqlDbType.Int, Tipo);

			// A blank product key is sent as DBNull rather than an empty string.
			if (!myCpcit_prod_fkey.IsNullOrWhiteSpace())
				sp.Adicionar_Parametro("@cpcit_prod_fkey", System.Data.SqlDbType.Char, myCpcit_prod_fkey);
			else
				sp.Adicionar_Parametro("@cpcit_prod_fkey", System.Data.SqlDbType.Char, DBNull.Value);

			sp.Adicionar_Parametro("@cpcit_tag_partnumber", System.Data.SqlDbType.VarChar, TAG_PartNumber);
			sp.Adicionar_Parametro("@cpcit_descritivo_texto", System.Data.SqlDbType.VarChar, Descritivo_Texto);
			sp.Adicionar_Parametro("@cpcit_descritivo_html", System.Data.SqlDbType.VarChar, Descritivo_HTML);

			sp.Adicionar_Parametro("@cpcit_quantidade", System.Data.SqlDbType.Decimal, Quantidade);
			sp.Adicionar_Parametro("@cpcit_desconto_perc", System.Data.SqlDbType.Decimal, Desconto_Percentual);

			sp.Adicionar_Parametro("@cpcit_observacoes", System.Data.SqlDbType.VarChar, Observacoes);

			// Snapshot taken before the transaction, so a failure leaves ID and the loaded flag as
			// they were, even after the insert step has already assigned a new ID.
			int idAnterior = ID;
			bool carregadoAnterior = myCarregado;

			try
			{
				myConexao.Transacao_Begin();

				myConexao.Executar_Stored_Procedure(sp);

				if (ID == int.MinValue)
				{
					// ID is set before the extension call because the extension row is keyed by
					// it. If the transaction later rolls back, ID is restored, so a retry takes
					// the insert path again.
					ID = Convert.ToInt32(sp.Retorno_Valor);

					myCarregado = true;
				}

				// The extension procedure is called on both insert and update, with all twenty
				// slots of each type, including bit slots.
				sp = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Inserir_Extensao");

				sp.Adicionar_Parametro("pcixt_cpcit_id", System.Data.SqlDbType.Int, ID);

				for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
				{
					sp.Adicionar_Parametro($"pcixt_varchar_{i:00}", System.Data.SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));

					// DateTime.MinValue is the no-date marker and goes out as NULL.
					if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
						sp.Adicionar_Parametro($"pcixt_datetime_{i:00}", System.Data.SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
					else
						sp.Adicionar_Parametro($"pcixt_datetime_{i:00}", System.Data.SqlDbType.DateTime, DBNull.Value);

					sp.Adicionar_Parametro($"pcixt_numeric_{i:00}", System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
					sp.Adicionar_Parametro($"pcixt_bit_{i:00}", System.Data.SqlDbType.Bit, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
				}

				myConexao.Executar_Stored_Procedure(sp);

				myConexao.Transacao_Commit(false);
			}
			catch (Exception ex)
			{
				// The rollback covers both procedure calls made since Transacao_Begin. The caught
				// exception is then translated and rethrown.
				myConexao.Transacao_Rollback();

				ID = idAnterior;
				myCarregado = carregadoAnterior;

				throw Erros.Traduzir_Erro(ex);
			}
		}
	}
}
