using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Value of one attribute on an issued quality certificate, linked to it through the
	/// certificate key.
	/// </summary>
	public class clsCertificado_Qualidade_Atributo : ClasseBase
	{
		public string ID { get; set; } = string.Empty;
		private string myCeat_Cerq_Id = string.Empty;
		private clsCertificado_Qualidade myCertificado_Qualidade = null;

		/// <summary>
		/// Loads the certificate only on first read, and only when its key is set. It uses the open
		/// connection when there is one, otherwise it opens one and closes it after the load.
		/// </summary>
		public clsCertificado_Qualidade Certificado_Qualidade
		{
			get
			{
				//verifica se o objeto certificado de qualidade ainda não foi carregado
				if (myCertificado_Qualidade == null && myCeat_Cerq_Id != string.Empty)
				{
					//caso a conexão esteja aberta, usa a conexão existente
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						//cria o objeto
						myCertificado_Qualidade = new clsCertificado_Qualidade(mySessao, myConexao);

						//carrega os dados do objeto
						myCertificado_Qualidade.ID = this.myCeat_Cerq_Id;
						myCertificado_Qualidade.Carregar();
					}

					//caso não esteja aberta
					else
					{
						//cria o objeto
						myCertificado_Qualidade = new clsCertificado_Qualidade(mySessao, myConexao.String_Conexao);

						//carrega os dados do objeto
						myCertificado_Qualidade.ID = this.myCeat_Cerq_Id;
						myCertificado_Qualidade.Carregar();

						//fecha a conexão do objeto
						myCertificado_Qualidade.Conexao.Fechar();
					}
				}

				//retorna a propriedade
				return myCertificado_Qualidade;
			}

			// Reads value.ID, so assigning null throws. The key is always taken from the object
			// assigned.
			set
			{
				//seta o objeto certificado de qualidade na variavel
				myCertificado_Qualidade = value;

				//seta a chave do objeto na variavel
				this.myCeat_Cerq_Id = myCertificado_Qualidade.ID;
			}
		}

		public string Nome { get; set; } = string.Empty;

		public string Especificacao { get; set; } = string.Empty;

		public string Formula_RPT { get; set; } = string.Empty;

		public string Valor { get; set; } = string.Empty;

		public clsCertificado_Qualidade_Atributo(clsSessao objSessao) : base(objSessao) { }

		public clsCertificado_Qualidade_Atributo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public clsCertificado_Qualidade_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		/// A blank ID inserts with the certificate key, name, formula, specification and value. Any
		/// other ID updates only the value.
		/// </summary>
		public void Salvar()
		{
			//cria a sp ou identifica qual sp será criada no processo de salvar, Update ou Insert
			Stored_Procedure objSp;

			//verifica se o objeto em memoria ainda não possui um ID e é realmente um objeto novo para ser inserido na base de dados
			if (string.IsNullOrWhiteSpace(this.ID))
			{
				//declara a SP de inserir e adiciona os valor do parametro de retorno
				objSp = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Atributo_Salvar_Inserir");
				objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

				// The certificate key must already be set, through Certificado_Qualidade or a
				// load, before the first save.
				objSp.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, this.myCeat_Cerq_Id);
				objSp.Adicionar_Parametro("@ceat_nome", SqlDbType.VarChar, this.Nome);
				objSp.Adicionar_Parametro("@ceat_nome_formula_crystal", SqlDbType.VarChar, this.Formula_RPT);
				objSp.Adicionar_Parametro("@ceat_especificacao", SqlDbType.VarChar, this.Especificacao);
			}

			//caso o objeto em memoria já tenha um ID e precise apenas atualizar os dados na base de dados
			else
			{
				//declara a SP de atualizar e seta a chave do registro
				objSp = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Atributo_Salvar_Atualizar");
				objSp.Adicionar_Parametro("@ceat_id", SqlDbType.Int, this.ID);
			}

			// Sent on both paths, so it is the only field an update changes.
			objSp.Adicionar_Parametro("@ceat_valor", SqlDbType.VarChar, this.Valor);

			//executa a procedure
			try
			{
				myConexao.Executar_Stored_Procedure(objSp);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);  //traduz e retorna o erro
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
		/// Throws when ID is blank. Returns false when no row is found and leaves the fields
		/// unchanged.
		/// </summary>
		public bool Carregar()
		{
			//caso o ID não esteja informado
			if (this.ID.Trim() == string.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));  //traduz e retorna o erro
			}

			//cria variavel do tipo procedure e passa a sp que será executada
			Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Atributo_Carregar_ID");

			//passa o valor dos parametros para a procedure
			objSp.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);

			//declara o metodo de consultar a base e passa a procedure a ser utilizada
			try
			{
				myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);  //traduz e retorna o erro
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

		private void _Carregar_Campos(DataSet dsQry)
		{
			//marca o objeto como carregado
			this.myCarregado = true;

			//carrega os campos
			this.ID = dsQry.Tables[0].Rows[0]["ceat_id"].ToString();
			this.myCeat_Cerq_Id = dsQry.Tables[0].Rows[0]["ceat_cerq_id"].ToString();
			this.Nome = dsQry.Tables[0].Rows[0]["ceat_nome"].ToString();
			this.Formula_RPT = dsQry.Tables[0].Rows[0]["ceat_nome_formula_crystal"].ToString();
			this.Valor = dsQry.Tables[0].Rows[0]["ceat_valor"].ToString();
			this.Especificacao = dsQry.Tables[0].Rows[0]["ceat_especificacao"].ToString();
		}
	}
}
