/*
 * Keeps one quality-certificate record and reads, saves and deletes it through stored procedures
 * on the inherited connection myConexao. Related records (sales-order item, product, certificate
 * model, invoice item, and the creating and altering sessions) are held as key strings. Each one
 * is loaded lazily the first time its property is read. If the shared connection is open the child
 * object reuses it; otherwise the child gets its own connection from the connection string and
 * closes it after loading. Salvar chooses insert or update by whether ID is blank. Carregar fills
 * the attribute list and then copies the main row into the fields.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsCertificado_Qualidade : ClasseBase
	{
		#region Propriedades e Atributos

		/// <summary>
		/// A blank ID means the record is new: Salvar inserts it and replaces ID with the generated
		/// key.
		/// </summary>
		public string ID { get; set; } = String.Empty;
		public DateTime Emissao { get; set; } = DateTime.MinValue;
		public string Observacoes { get; set; } = string.Empty;
		/// <summary>
		/// Documento is filled only from cerq_docu_numb during loading and is never sent by Salvar.
		/// </summary>
		public string Documento { get; private set; } = string.Empty;
		public String Lote { get; set; } = string.Empty;
		public clsPedido_Venda_Item Pedido_Venda_Item
		{
			get
			{
				// The related object is loaded only when nothing is cached and a key is present.
				// Once cached, it is returned again without reloading, even if the key later
				// changes through loading.
				if (myPedido_Venda_Item == null && this.myCerq_Seli_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
						this.myPedido_Venda_Item.Pkey = this.myCerq_Seli_Fkey;
						myPedido_Venda_Item.Carregar();
					}
					else
					{
						// Here the shared connection is not open, so the child builds its own
						// connection from the connection string and closes it after loading, which
						// leaves the shared connection as it was.
						this.myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
						this.myPedido_Venda_Item.Pkey = this.myCerq_Seli_Fkey;
						this.myPedido_Venda_Item.Carregar();
						this.myPedido_Venda_Item.Conexao.Fechar();
					}
				}

				return myPedido_Venda_Item;
			}
			set
			{
				myPedido_Venda_Item = value;
				// The key copied here is what Salvar sends as @cerq_seli_fkey on insert.
				myCerq_Seli_Fkey = myPedido_Venda_Item.Pkey;
			}
		}
		public clsProduto Produto
		{
			get
			{
				if (myProduto == null && this.myCerq_Prod_Pkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);
						this.myProduto.Pkey = this.myCerq_Prod_Pkey;
						myProduto.Carregar();
					}
					else
					{
						this.myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
						this.myProduto.Pkey = this.myCerq_Prod_Pkey;
						this.myProduto.Carregar();
						this.myProduto.Conexao.Fechar();
					}
				}

				return myProduto;
			}
			set
			{
				myProduto = value;
				myCerq_Prod_Pkey = myProduto.Pkey;
			}
		}
		public clsModelo_Certificado Modelo_Certificado
		{
			get
			{
				if (myModelo_Certificado == null && this.myCerq_Mdcq_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao);
						this.myModelo_Certificado.ID = this.myCerq_Mdcq_id;
						myModelo_Certificado.Carregar();
					}
					else
					{
						this.myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao.String_Conexao);
						this.myModelo_Certificado.ID = this.myCerq_Mdcq_id;
						this.myModelo_Certificado.Carregar();
						this.myModelo_Certificado.Conexao.Fechar();
					}
				}

				return myModelo_Certificado;
			}
			set
			{
				myModelo_Certificado = value;
				// The model ID is sent as @cerq_mdcq_id only on the insert path; updates do not
				// send it.
				myCerq_Mdcq_id = myModelo_Certificado.ID;
			}
		}
		public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
		{
			get
			{
				// The setter can store a null key. A null or empty key does not trigger a load
				// and the getter returns null.
				if (myNota_Fiscal_Propria_Item == null && !String.IsNullOrEmpty(myCerq_fiot_fkey))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
						myNota_Fiscal_Propria_Item.Pkey = myCerq_fiot_fkey;
						myNota_Fiscal_Propria_Item.Carregar();
					}
					else
					{
						myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
						myNota_Fiscal_Propria_Item.Pkey = myCerq_fiot_fkey;
						myNota_Fiscal_Propria_Item.Carregar();
						myNota_Fiscal_Propria_Item.Conexao.Fechar();
					}
				}

				return myNota_Fiscal_Propria_Item;
			}
			set
			{
				myNota_Fiscal_Propria_Item = value;

				// A null value is accepted here and stores a null key. The getter treats that like
				// an empty key and does not load anything.
				myCerq_fiot_fkey = myNota_Fiscal_Propria_Item?.Pkey;
			}
		}
		public decimal Quantidade { get; set; }

		/// <summary>
		/// There is no setter; the one list instance is cleared and refilled by Carregar_Atributos.
		/// </summary>
		public List<clsCertificado_Qualidade_Atributo> Atributos 
		{
			get 
			{ 
				return myAtributos; 
			}
		}

		public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
		public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
		public clsSessao Sessao_Criacao
		{
			get
			{
				if (mySessao_Criacao == null && !string.IsNullOrEmpty(myCerq_sessa_id))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						// Sessions are built with myUsuario instead of a session, but they follow
						// the same choice between the open shared connection and a connection
						// string.
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myCerq_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myCerq_sessa_id;
						mySessao_Criacao.Carregar();
						mySessao_Criacao.Conexao.Fechar();
					}
				}

				return mySessao_Criacao;
			}
			set
			{
				mySessao_Criacao = value;
				myCerq_sessa_id = mySessao_Criacao?.ID;
			}
		}
		public clsSessao Sessao_Alteracao
		{
			get
			{
				if (mySessao_Alteracao == null && !string.IsNullOrEmpty(myCerq_alteracao_sessa_id))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
						mySessao_Alteracao.ID = myCerq_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}
					else
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Alteracao.ID = myCerq_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
						mySessao_Alteracao.Conexao.Fechar();
					}
				}

				return mySessao_Alteracao;
			}
			set
			{
				mySessao_Alteracao = value;
				myCerq_alteracao_sessa_id = mySessao_Alteracao?.ID;
			}
		}

        #endregion

        #region Atributos

        private String myCerq_Mdcq_id = String.Empty;
		private clsModelo_Certificado myModelo_Certificado = null;
		private String myCerq_Prod_Pkey = String.Empty;
		private clsProduto myProduto = null;
		private String myCerq_Seli_Fkey = String.Empty;
		private clsPedido_Venda_Item myPedido_Venda_Item = null;
		private List<clsCertificado_Qualidade_Atributo> myAtributos = new List<clsCertificado_Qualidade_Atributo>();
		private String myCerq_fiot_fkey = String.Empty;
		private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
		private String myCerq_sessa_id = String.Empty;
		private clsSessao mySessao_Criacao = null;
		private String myCerq_alteracao_sessa_id = String.Empty;
		private clsSessao mySessao_Alteracao = null;

        #endregion

        #region Construtores

        public clsCertificado_Qualidade(clsSessao objSessao) : base(objSessao) { }
		public clsCertificado_Qualidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCertificado_Qualidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region Métodos

		public void Salvar()
		{
			Stored_Procedure clsSP;

			// On insert, the current session ID is sent as the creator, together with the model,
			// order-item and invoice-item keys. On update, the session is sent as the changer, and
			// those keys are not sent.
			if (String.IsNullOrWhiteSpace(this.ID))
			{   // Inserir
				clsSP = new Stored_Procedure("sp_clsCertificado_Qualidade_Salvar_Inserir");
				clsSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				clsSP.Adicionar_Parametro("@cerq_sessa_id", SqlDbType.Int, mySessao.ID, false);
				clsSP.Adicionar_Parametro("@cerq_mdcq_id", SqlDbType.Int, myCerq_Mdcq_id, false);

				// A blank order-item key becomes DBNull; any other value goes through Guid.Parse,
				// which throws FormatException for text that is not a GUID.
				if (String.IsNullOrWhiteSpace(myCerq_Seli_Fkey))
					clsSP.Adicionar_Parametro("@cerq_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
				else
					clsSP.Adicionar_Parametro("@cerq_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCerq_Seli_Fkey), false);

				if (String.IsNullOrWhiteSpace(myCerq_fiot_fkey))
					clsSP.Adicionar_Parametro("@cerq_fiot_fkey", SqlDbType.Char, DBNull.Value, false);
				else
					clsSP.Adicionar_Parametro("@cerq_fiot_fkey", SqlDbType.Char, myCerq_fiot_fkey, false);
			}
			else
			{   // Atualizar
				clsSP = new Stored_Procedure("sp_clsCertificado_Qualidade_Salvar_Atualizar");
				clsSP.Adicionar_Parametro("@cerq_id", SqlDbType.Int, this.ID, false);
				clsSP.Adicionar_Parametro("@cerq_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
			}

			// Parâmetros

			clsSP.Adicionar_Parametro("@cerq_memo", SqlDbType.VarChar, Observacoes, false);
			clsSP.Adicionar_Parametro("@cerq_regi_date", SqlDbType.DateTime, Emissao, false);
			clsSP.Adicionar_Parametro("@cerq_prod_fkey", SqlDbType.Char, myCerq_Prod_Pkey, false);
			clsSP.Adicionar_Parametro("@cerq_lote", SqlDbType.VarChar, Lote, false);
            clsSP.Adicionar_Parametro("@cerq_quantidade", SqlDbType.Decimal, Quantidade, false);
            // Executa
            try
			{
				myConexao.Executar_Stored_Procedure(clsSP);
			}
			catch (Exception erro)
			{
				// Errors are translated and rethrown; ID stays blank after a failed insert.
				throw Erros.Traduzir_Erro(erro);
			}

			// Pega a chave autoincrement
			if (String.IsNullOrWhiteSpace(ID))
			{
				ID = clsSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		public Boolean Carregar()
		{
			// An empty or whitespace-only ID throws before any database call.
			if (this.ID.Trim() == String.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Carregar_ID");
			clsSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(clsSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
				// The attributes are loaded with the ID the caller set, before the main row is
				// copied. Because the call sits inside this try, its errors are translated as
				// well.
				Carregar_Atributos();
			}
			catch (Exception erro)
			{
				throw Erros.Traduzir_Erro(erro);
			}

			// With zero rows the fields stay unchanged and the method returns false; with several
			// rows only the first one is copied.
			if (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(clsSP.Retorno_DataSet);
			}

			bool retorno = (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

			clsSP.Retorno_DataSet.Dispose();
			clsSP = null;

			return retorno;
		}

		private void _Carregar_Campos(DataSet dsQry)
		{

			myCarregado = true;

			ID = dsQry.Tables[0].Rows[0]["cerq_id"].ToString();
			Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerq_regi_date"]);
			Documento = dsQry.Tables[0].Rows[0]["cerq_docu_numb"].ToString();
			myCerq_Mdcq_id = dsQry.Tables[0].Rows[0]["cerq_mdcq_id"].ToString();
			myCerq_Prod_Pkey = dsQry.Tables[0].Rows[0]["cerq_prod_fkey"].ToString();
			Observacoes = dsQry.Tables[0].Rows[0]["cerq_memo"].ToString();
			myCerq_Seli_Fkey = dsQry.Tables[0].Rows[0]["cerq_seli_fkey"].ToString();
			Lote = dsQry.Tables[0].Rows[0]["cerq_lote"].ToString();
			myCerq_fiot_fkey = dsQry.Tables[0].Rows[0]["cerq_fiot_fkey"].ToString();
			// Clearing the cached object makes the next getter read load the invoice item for the
			// new key. The sessions are reset the same way below; the product, model and
			// order-item caches are not reset here.
			myNota_Fiscal_Propria_Item = null; // Evitar que permaneça em memória
			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cerq_quantidade"]);

			Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerq_data_criacao"]);
			Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerq_data_alteracao"]);
			myCerq_sessa_id = dsQry.Tables[0].Rows[0]["cerq_sessa_id"].ToString();
			mySessao_Criacao = null; // Evitar que permaneça em memória
			myCerq_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["cerq_alteracao_sessa_id"].ToString();
			mySessao_Alteracao = null; // Evitar que permaneça em memória
        }

		private void Carregar_Atributos()
		{
			// This method does not check ID and does not translate errors itself; Carregar does
			// both around its call.
			Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Carregar_Atributos");
			clsSP.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, ID, false);
			myConexao.Carregar_Stored_Procedure(clsSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);

			myAtributos.Clear();
			foreach (DataRow rows in clsSP.Retorno_DataSet.Tables[0].Rows)
			{
				// Each attribute is created with a null session and used only to hold the row's
				// values.
				clsCertificado_Qualidade_Atributo objAtributo = new clsCertificado_Qualidade_Atributo(null);
				objAtributo.ID = rows["ceat_id"].ToString();
				objAtributo.Nome = rows["ceat_nome"].ToString();
				objAtributo.Formula_RPT = rows["ceat_nome_formula_crystal"].ToString();
				objAtributo.Valor = rows["ceat_valor"].ToString();
				objAtributo.Especificacao = rows["ceat_especificacao"].ToString();
				myAtributos.Add(objAtributo);
			}

			// The DataSet is disposed once its rows have been copied into myAtributos.
			clsSP.Retorno_DataSet.Dispose();
			clsSP = null;
		}

		public DataSet Pegar_Atributos()
		{
			if (this.ID.Trim() == String.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Carregar_Atributos");
			clsSP.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, ID, false);
			myConexao.Carregar_Stored_Procedure(clsSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
			// The DataSet is returned without being disposed, so the caller owns it.
			return clsSP.Retorno_DataSet;
		}

        public void Excluir_Atributos()
        {
            if (ID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // This removes the attribute rows in the database but leaves myAtributos unchanged in
            // memory.
            Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Excluir_Atributos");
            clsSP.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, this.ID, false);
            myConexao.Executar_Stored_Procedure(clsSP);
        }

        public bool Excluir()
        {
            if (this.ID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
            // The method returns true whenever the procedure runs without an exception. Errors are
            // not translated and reach the caller as thrown.
            Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Excluir");
            clsSP.Adicionar_Parametro("@cerq_id", SqlDbType.Int, this.ID, false);
            myConexao.Executar_Stored_Procedure(clsSP);

            return true;
        }

        #endregion
    }
}
