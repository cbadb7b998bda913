using System;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using EVRANO;
using System.Data;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Template for a quality certificate. Product and sessions are kept as keys and loaded on
	/// first read, and a successful load also fills Atributos.
	/// </summary>
	public class clsModelo_Certificado : ClasseBase
	{
		public string ID { get; set; } = string.Empty;
		/// <summary>
		/// Loads the product only on first read, and only when a product key is set. The loaded
		/// object is then cached until a load or the setter replaces it.
		/// </summary>
		public clsProduto Produto
		{
			get
			{
				//verifica se o objeto produto ainda não foi carregado
				if (myProduto == null && !this.myMdcq_prod_fkey.IsNullOrWhiteSpace())
				{
					//caso a conexão esteja aberta, usa a conexão existente
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						//cria o objeto
						myProduto = new clsProduto(mySessao, myConexao);

						//carrega os dados do objeto
						myProduto.ID = this.myMdcq_prod_fkey;
						// This runs on the caller's open connection, so the connection is not
						// closed here. Closing it would end the caller's work.
						myProduto.Carregar();
					}

					//caso não esteja aberta
					else
					{
						//cria o objeto
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);

						//carrega os dados do objeto
						myProduto.ID = this.myMdcq_prod_fkey;
						// This runs on a new connection built from the connection string. It is
						// closed right after the load so it does not stay open.
						myProduto.Carregar();

						//fecha a conexão do objeto
						myProduto.Conexao.Fechar();
					}
				}

				//retorna a propriedade
				return myProduto;
			}

			// Keeps the cached product and its key in step. Null clears the key, so Salvar then
			// sends DBNull.
			set
			{
				//seta o objeto produto na variavel do modelo
				myProduto = value;

				//verifica se o objeto não é nulo
				if (value != null)
				{
					//seta a chave do objeto
					this.myMdcq_prod_fkey = myProduto.ID;
				}

				//caso seja nulo
				else
				{
					//limpa a chave
					this.myMdcq_prod_fkey = string.Empty;
				}
			}
		}
		public string Nome_RPT { get; set; } = string.Empty;
		public string Nome { get; set; } = string.Empty;
		public string Observacoes { get; set; } = string.Empty;
		public DateTime Data_Criacao { get; set; }
		public clsSessao Sessao_Criacao
		{
			get
			{
				//verifica se o objeto sessão ainda não foi carregado
				if (mySessao_Criacao == null && myMdcq_sessa_id != string.Empty)
				{
					//caso a conexão esteja aberta, usa a conexão existente
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						//cria o objeto
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);

						//carrega os dados do objeto
						mySessao_Criacao.ID = this.myMdcq_sessa_id;
						mySessao_Criacao.Carregar();
					}

					//caso não esteja aberta
					else
					{
						//cria o objeto
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);

						//carrega os dados do objeto
						mySessao_Criacao.ID = this.myMdcq_sessa_id;
						mySessao_Criacao.Carregar();

						//fecha a conexão do objeto
						mySessao_Criacao.Conexao.Fechar();
					}
				}

				//retorna a propriedade
				return mySessao_Criacao;
			}

			set
			{
				//seta o objeto sessão na variavel do modelo
				mySessao_Criacao = value;

				//seta os dados da sessão
				this.myMdcq_sessa_id = mySessao_Criacao?.ID;
			}
		}
		public DateTime Data_Alteracao { get; set; }
		public clsSessao Sessao_Alteracao
		{
			get
			{
				//verifica se o objeto sessão ainda não foi carregado
				if (mySessao_Alteracao == null && myMdcq_alteracao_sessa_id != string.Empty)
				{
					//caso a conexão esteja aberta, usa a conexão existente
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						//cria o objeto
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);

						//carrega os dados do objeto
						mySessao_Alteracao.ID = this.myMdcq_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}

					//caso não esteja aberta
					else
					{
						//cria o objeto
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);

						//carrega os dados do objeto
						mySessao_Alteracao.ID = this.myMdcq_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();

						//fecha a conexão do objeto
						mySessao_Alteracao.Conexao.Fechar();
					}
				}

				//retorna a propriedade
				return mySessao_Alteracao;
			}

			set
			{
				//seta o objeto sessão na variavel do modelo
				mySessao_Alteracao = value;

				//seta os dados da sessão
				this.myMdcq_alteracao_sessa_id = mySessao_Alteracao?.ID;
			}
		}
		
		/// <summary>
		/// Stays null until Carregar finds a record. Each load builds a new list.
		/// </summary>
		public List<clsModelo_Certificado_Atributo> Atributos { get; private set; }

		private string myMdcq_prod_fkey = string.Empty;
		private clsProduto myProduto = null;
		private string myMdcq_sessa_id = string.Empty;
		private clsSessao mySessao_Criacao = null;
		private string myMdcq_alteracao_sessa_id = string.Empty;
		private clsSessao mySessao_Alteracao = null;

		public clsModelo_Certificado(clsSessao objSessao) : base(objSessao) {}

		public clsModelo_Certificado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public clsModelo_Certificado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {}

		/// <summary>
		/// A blank or whitespace ID inserts a new record, and any other ID updates that record.
		/// Only an insert sends the creating session. Both paths send the current session as the
		/// one making the change.
		/// </summary>
		public void Salvar()
		{ 
			//cria a sp ou identifica qual sp será criada no processo de salvar, Update ou Insert
			Stored_Procedure objSp;

			//verifica se o objeto em memoria ainda não possui um ID e é realmente um objeto novo para ser inserido na base de dados
			if (string.IsNullOrWhiteSpace(this.ID))
			{
				//declara a SP de inserir e adiciona os valor do parametro de retorno
				objSp = new Stored_Procedure("sp_clsModelo_Certificado_Salvar_Inserir");
				// The new key comes back in this return parameter and is read only after
				// execution.
				objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

				//seta o valor do parametro da chave de sessão
				objSp.Adicionar_Parametro("@mdcq_sessa_id", SqlDbType.Int, this.mySessao.ID);
			}

			//caso o objeto em memoria já tenha um ID e precise apenas atualizar os dados na base de dados
			else
			{
				//declara a SP de atualizar e seta a chave do registro
				objSp = new Stored_Procedure("sp_clsModelo_Certificado_Salvar_Atualizar");
				objSp.Adicionar_Parametro("@mdcq_id", SqlDbType.Int, this.ID);
			}

			//seta o valor dos parametros

			//verifica se o objeto do produto ainda é nulo
			if (Produto == null)
			{
				objSp.Adicionar_Parametro("@mdcq_prod_fkey", SqlDbType.Char, DBNull.Value);
			}

			//caso o objeto produto já tenha sido carregado
			else
			{
				objSp.Adicionar_Parametro("@mdcq_prod_fkey", SqlDbType.Char, this.myMdcq_prod_fkey);
			}

			objSp.Adicionar_Parametro("@mdcq_nome", SqlDbType.VarChar, this.Nome);
			objSp.Adicionar_Parametro("@mdcq_rpt", SqlDbType.VarChar, this.Nome_RPT);
			objSp.Adicionar_Parametro("@mdcq_observacoes", SqlDbType.VarChar, this.Observacoes);
			// Always the current session, whatever Sessao_Alteracao holds.
			objSp.Adicionar_Parametro("@mdcq_alteracao_sessa_id", SqlDbType.Int, this.mySessao.ID);
		
			//executa a procedure
			try
			{
				myConexao.Executar_Stored_Procedure(objSp);
			}
			catch(Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);	//traduz e retorna o erro
			}

			//caso a sp seja de inserção
			if (string.IsNullOrWhiteSpace(this.ID))
			{
				//pega o ID retornado da sp e armazena na propriedade o ID
				this.ID = objSp.Retorno_Valor.ToString();
				
				//confirma que o objeto foi carregado
				this.myCarregado = true;
			}
		}

		/// <summary>
		/// Throws when ID is blank. Returns false when no row comes back and then leaves the fields
		/// unchanged. The dataset is disposed either way.
		/// </summary>
		public bool Carregar()
		{
			//caso o ID não esteja informado
			if (this.ID.Trim() == string.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));	//traduz e retorna o erro
			}

			//cria variavel do tipo procedure e passa a sp que será executada
			Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsModelo_Certificado_Carregar_ID");

			//passa o valor dos parametros para a procedure
			objSp.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);

			//declara o metodo de consultar a base e passa a procedure a ser utilizada
			try
			{
				myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);	//traduz e retorna o erro
			}

			//caso ache o registro, carrega seus valores
			if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				//carrega os valores
				_Carregar_Campos(objSp.Retorno_DataSet);
			}

			//armazena o resultado
			Boolean bResultado = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;

			//descarrega o dataset
			objSp.Retorno_DataSet.Dispose();

			//descarrega a procedure
			objSp = null;

			//retorna o resultado
			return bResultado;
		}

		/// <summary>
		/// Reads only the first row. The date columns must not be DBNull, because
		/// Convert.ToDateTime throws on it.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			//marca o objeto como carregado
			this.myCarregado = true;

			//carrega os campos
			this.ID = dsQry.Tables[0].Rows[0]["mdcq_id"].ToString();
			this.Nome = dsQry.Tables[0].Rows[0]["mdcq_nome"].ToString();
			this.Nome_RPT = dsQry.Tables[0].Rows[0]["mdcq_rpt"].ToString();
			this.Observacoes = dsQry.Tables[0].Rows[0]["mdcq_observacoes"].ToString();
			this.myMdcq_prod_fkey = dsQry.Tables[0].Rows[0]["mdcq_prod_fkey"].ToString();
			// Dropping the cached objects makes the getters reload them for the keys just read.
			this.myProduto = null;
			this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mdcq_data_criacao"]);
			this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mdcq_data_alteracao"]);
			this.myMdcq_sessa_id = dsQry.Tables[0].Rows[0]["mdcq_sessa_id"].ToString();
			this.mySessao_Criacao = null;
			this.myMdcq_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["mdcq_alteracao_sessa_id"].ToString();
			this.mySessao_Alteracao = null;

			//chama o carregamento dos itens
			Carregar_Atributos();
		}

		/// <summary>
		/// Called on every successful load, on the same connection. Errors here reach the caller
		/// untranslated. Each attribute is built with a null session and carries only name,
		/// formula, default value and specification.
		/// </summary>
		private void Carregar_Atributos()
		{

			//instancia a lista dos atributos
			this.Atributos = new List<clsModelo_Certificado_Atributo>();

			//cria variavel do tipo procedure e passa a sp que será executada
			Stored_Procedure objSp = new Stored_Procedure("sp_clsModelo_Certificado_Carregar_Atributos");

			//passa o valor dos parametros para a procedure
			objSp.Adicionar_Parametro("@atrc_mdcq_id", SqlDbType.Int, this.ID);

			//declara o metodo de consultar a base e passa a procedure a ser utilizada
			myConexao.Carregar_Stored_Procedure(objSp);

			//percorre os atributos pra carregar na lista
			foreach (DataRow objLinha in objSp.Retorno_DataSet.Tables[0].Rows)
			{
				//cria o objeto do atributo
				var objAtributo = new clsModelo_Certificado_Atributo(null);

				//carrega os dados do objeto
				objAtributo.Nome = objLinha["atrc_nome"].ToString();
				objAtributo.Formula_RPT = objLinha["atrc_nome_formula_crystal"].ToString();
				objAtributo.Valor_Padrao = objLinha["atrc_valor_default"].ToString();
				objAtributo.Especificacao = objLinha["atrc_especificacao"].ToString();

				//adiciona o atributo na lista
				Atributos.Add(objAtributo);
			}
		}

		/// <summary>
		/// Deletes all attributes of this template in the database. The Atributos list in memory is
		/// left as it is, and errors are not translated.
		/// </summary>
		public void Excluir_Atributos()
		{
			//caso o ID não esteja informado
			if (this.ID.Trim() == string.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));	//traduz e retorna o erro
			}

			//cria variavel do tipo procedure e passa a sp que será executada
			Stored_Procedure objSp = new Stored_Procedure("sp_clsModelo_Certificado_Excluir_Atributos");

			//passa o valor dos parametros para a procedure
			objSp.Adicionar_Parametro("@atrc_mdcq_id", SqlDbType.Int, this.ID);

			myConexao.Executar_Stored_Procedure(objSp);
		}

		/// <summary>
		/// objProduto must not be null. Returns an empty list when the product has no templates.
		/// </summary>
		public static List<clsModelo_Certificado> Pegar_Modelos_Por_Produto(ConexaoSqlClient objConexao, clsProduto objProduto)
		{

			//cria variavel do tipo procedure e passa a sp que será executada
			Stored_Procedure objSp = new Stored_Procedure("sp_clsModelo_Certificado_Pegar_Modelos_Por_Produto");

			//passa o valor dos parametros para a procedure
			objSp.Adicionar_Parametro("@mdcq_prod_fkey", SqlDbType.Char, objProduto.ID);

			//declara o metodo de consultar a base e passa a procedure a ser utilizada
			objConexao.Carregar_Stored_Procedure(objSp);

			//cria a lista retorno
			var lstRetorno = new List<clsModelo_Certificado>();

			//percorre as linhas da query
			foreach(DataRow objLinha in objSp.Retorno_DataSet.Tables[0].Rows)
			{
				//cria o objeto modelo
				var objModelo = new clsModelo_Certificado(null);
				// Only ID is set on each item. The other fields keep their defaults until the item
				// is loaded.
				objModelo.ID = objLinha["mdcq_id"].ToString();

				//adiciona na lista
				lstRetorno.Add(objModelo);
			}

			//retorna o valor
			return lstRetorno;
		}
	}
}
