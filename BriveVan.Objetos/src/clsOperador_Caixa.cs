/*
 * Reads and saves one cash operator record through stored procedures, with the linked employee
 * loaded only when first asked for. Carregar copies the first returned row into the fields and
 * marks the object as loaded. Salvar then updates instead of inserting because of that flag.
 * Funcionario fetches the employee by ID on first read, and every load drops the cached employee
 * so it is fetched again.
 */
using CALTARIX.Exceptions;
using CALTARIX;
using System;

namespace BriveVan.Objetos
{
	public class clsOperador_Caixa : ClasseBase
	{
		#region Campos Privados
		/// <summary>
		/// Cached employee for ID. It is null until Funcionario is first read, and it is reset to
		/// null whenever a row is loaded.
		/// </summary>
		private clsFuncionario myFuncionario;

		#endregion

		#region Construtores
		public clsOperador_Caixa(clsSessao objSessao) : base(objSessao)
		{ }

		public clsOperador_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{ }

		public clsOperador_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{ }
		#endregion

		#region Campos Públicos
		public clsFuncionario Funcionario
		{
			get
			{
				if (myFuncionario == null && ID != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myFuncionario = new clsFuncionario(mySessao, myConexao);
						myFuncionario.ID = ID;
						myFuncionario.Carregar();
					}
					else
					{
						// When the shared connection is not open, the employee opens its own
						// connection from the same connection string and closes it after loading,
						// so the shared connection is left as it was.
						myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
						myFuncionario.ID = ID;
						myFuncionario.Carregar();
						myFuncionario.Conexao.Fechar();
					}
				}

				return myFuncionario;
			}
			set
			{
				// The value must not be null, because ID is read from it straight away; this keeps
				// ID and the cached employee in step.
				myFuncionario = value;
				ID = myFuncionario.ID;
			}
		}

		public string ID { get; set; } = string.Empty;
		public string Fantasia { get; set; } = string.Empty;
		public bool Habilitado { get; set; } = true;
		/// <summary>
		/// Only a load can fill this, from cash_oper_code, and Salvar never sends it.
		/// </summary>
		public string Ultima_Operacao { get; private set; } = string.Empty;
		#endregion


		#region Métodos Públicos

		public void Salvar()
		{
			Stored_Procedure objSP;

			if (String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			// myCarregado is false on a new object and becomes true after Carregar finds a row or
			// Salvar succeeds, so a second Salvar on the same object runs the update procedure.
			if (!myCarregado)
			{
				objSP = new Stored_Procedure("sp_clsOperador_Caixa_Salvar_Inserir");
			}
			else
			{
				objSP = new Stored_Procedure("sp_clsOperador_Caixa_Salvar_Atualizar");
			}

			objSP.Adicionar_Parametro("@cash_pkey", System.Data.SqlDbType.Char, ID, false);
			objSP.Adicionar_Parametro("@cash_alia", System.Data.SqlDbType.Char, Fantasia, false);
			objSP.Adicionar_Parametro("@cash_habilitado", System.Data.SqlDbType.Bit, Habilitado, false);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			myCarregado = true;
		}

		public bool Carregar()
		{
			Stored_Procedure objSP;

			if (String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			objSP = new Stored_Procedure("sp_clsOperador_Caixa_Carregar_ID");

			objSP.Adicionar_Parametro("@cash_pkey", System.Data.SqlDbType.Char, ID, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.retDataSet);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			// Only the first row is used. With zero rows the fields keep their values and false is
			// returned.
			bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			if (bRetorno)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			objSP.Retorno_DataSet.Dispose();

			return bRetorno;
		}
		#endregion

		#region Métodos Privados
		private void _Carregar_Campos(System.Data.DataSet dsQry)
		{
			System.Data.DataRow dtrRow = dsQry.Tables[0].Rows[0];

			myCarregado = true;
			
			ID = dtrRow["cash_pkey"].ToString();
			// ID is stored untrimmed while the text fields are trimmed of padding.
			Fantasia = dtrRow["cash_alia"].ToString().Trim();
			Habilitado = Convert.ToBoolean(dtrRow["cash_habilitado"]);
			Ultima_Operacao = dtrRow["cash_oper_code"].ToString().Trim();

			myFuncionario = null;
		}

		#endregion
	}
}
