using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Cheque recebido de um cliente ou de uma pessoa física, de um cheque próprio para pagamento (pagar)
	/// </summary>
	public class clsCheque : ClasseBase
	{
		public enum eTipo_Emitente
		{
			Fisica = 0,
			Juridica = 1
		}

		/// <summary>
		/// Valor do cheque (em moeda nacional)
		/// </summary>
		public decimal Valor { get; set; } = 0;

		/// <summary>
		/// Chave primária do cheque
		/// </summary>
		public string Pkey { get; set; } = string.Empty;

		/// <summary>
		/// Código do banco de emissão do cheque
		/// </summary>
		public string Banco_ID { get; set; } = string.Empty;

		/// <summary>
		/// Agência/Filial que emitiu o cheque
		/// </summary>
		public string Agencia { get; set; } = string.Empty;

		/// <summary>
		/// Conta corrente de emissão do cheque
		/// </summary>
		public string Conta { get; set; } = string.Empty;

		/// <summary>
		/// Número do cheque
		/// </summary>
		public string Numero { get; set; } = string.Empty;

		/// <summary>
		/// Nome do emitente
		/// </summary>
		public string Emitente { get; set; } = string.Empty;

		/// <summary>
		/// Tipo do emitente (F = Física (CPF) / J = Jurídica (CNPJ))
		/// </summary>
		public eTipo_Emitente Tipo_Emitente { get; set; } = eTipo_Emitente.Fisica;

		/// <summary>
		/// CPF / CNPJ do emitente
		/// </summary>
		public string CPF_CNPJ { get; set; } = string.Empty;

		/// <summary>
		/// RG / IE do emitente
		/// </summary>
		public string RG_IE { get; set; } = string.Empty;

		/// <summary>
		/// Data bom para
		/// </summary>
		public DateTime Bom_Para { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Data de cadastramento do cheque
		/// </summary>
		public DateTime Data_Cadastro { get; private set; } = DateTime.MinValue;

		/// <summary>
		/// Código do cliente ao qual um cheque de terceiros pertence
		/// </summary>
		public string Cliente_ID { get; set; } = string.Empty;

		/// <summary>
		/// Código do fornecedor ao qual um cheque de terceiros pertence
		/// </summary>
		public string Fornecedor_ID { get; set; } = string.Empty;

		/// <summary>
		/// Situação do cheques (AD = Não utilizado / PG = Utilizado)
		/// </summary>
		public string Situacao { get; private set; } = string.Empty;

		/// <summary>
		/// Indica se o cheque é próprio (para pagamento)
		/// </summary>
		public bool Proprio { get; set; } = false;

		/// <summary>
		/// Código da conta bancária do cheque próprio
		/// </summary>
		public int Conta_Bancaria_ID { get; set; } = int.MinValue;

		#region Construtores
		public clsCheque(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsCheque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public clsCheque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion Construtores

		#region Métodos
		private void Salvar()
		{
		}
		private void Excluir()
		{
		}

		/// <summary>
		/// Insere um novo cheque na base de dados
		/// </summary>
		public void Inserir()
		{
			if (string.IsNullOrWhiteSpace(Banco_ID))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Banco"));

			if (string.IsNullOrWhiteSpace(Agencia))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Agência"));

			if (string.IsNullOrWhiteSpace(Numero))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Número"));

			if (string.IsNullOrWhiteSpace(Emitente))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Emitente"));

			if (Bom_Para == DateTime.MinValue)
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Bom para"));

			// Zero and negative amounts are both rejected as not filled.
			if (Valor <= 0)
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Valor"));

			// Own cheques need a bank account; any negative value, including the int.MinValue
			// default, counts as missing. A third-party cheque ignores the account and sends null.
			if (Proprio && Conta_Bancaria_ID < 0)
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta bancária do cheque próprio"));

			Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCheque_Inserir");

			objProcedure.Adicionar_Parametro("@chec_bank_fkey", SqlDbType.Char, this.Banco_ID, false);
			objProcedure.Adicionar_Parametro("@chec_agenc", SqlDbType.VarChar, this.Agencia.Trim(), false);
			objProcedure.Adicionar_Parametro("@chec_cc", SqlDbType.VarChar, this.Conta.Trim(), false);
			objProcedure.Adicionar_Parametro("@chec_docu_numb", SqlDbType.VarChar, this.Numero.Trim(), false);
			objProcedure.Adicionar_Parametro("@chec_sacado", SqlDbType.VarChar, this.Emitente.Trim(), false);
			// The enum is stored as a single letter, "J" for a company and "F" for everything
			// else, and Carregar maps it back the same way.
			objProcedure.Adicionar_Parametro("@chec_tipo_sacado", SqlDbType.Char, this.Tipo_Emitente == eTipo_Emitente.Juridica ? "J" : "F", false);
			objProcedure.Adicionar_Parametro("@chec_docu_01", SqlDbType.VarChar, this.CPF_CNPJ.Trim(), false);
			objProcedure.Adicionar_Parametro("@chec_docu_02", SqlDbType.VarChar, this.RG_IE.Trim(), false);
			// Only the date part is sent, so any time of day set on Bom_Para is dropped.
			objProcedure.Adicionar_Parametro("@chec_cred_date", SqlDbType.DateTime, this.Bom_Para.Date, false);
			objProcedure.Adicionar_Parametro("@chec_valo", SqlDbType.Decimal, this.Valor, false);
			// Blank customer or supplier IDs go to the database as null, not as empty strings.
			objProcedure.Adicionar_Parametro("@chec_cust_fkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(Cliente_ID) ? this.Cliente_ID : (object)DBNull.Value, false);
			objProcedure.Adicionar_Parametro("@chec_dist_fkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(Fornecedor_ID) ? this.Fornecedor_ID : (object)DBNull.Value, false);
			objProcedure.Adicionar_Parametro("@chec_proprio", SqlDbType.Bit, Proprio, false);
			objProcedure.Adicionar_Parametro("@chec_bacc_id", SqlDbType.Int, Proprio ? Conta_Bancaria_ID : (object)DBNull.Value, false);
			// The new primary key comes back through the return parameter, up to 25 characters.
			objProcedure.Adicionar_Parametro_Retorno("@chec_pkey", SqlDbType.Char, 25);

			try
			{
				myConexao.Executar_Stored_Procedure(objProcedure);

				// Pkey and the "AD" (unused) status are set only after the procedure succeeds; on
				// failure the object is left without a key.
				Pkey = objProcedure.Retorno_Valor.ToString();
				Situacao = "AD";
				myCarregado = true;
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}

		/// <summary>
		/// Carrega os dados de um cheque através de sua chave primária
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(Pkey))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCheque_Carregar_ID");

			objProcedure.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, this.Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.SP_RETORNO_DATASET); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			bool bOK = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

			if (bOK)
			{
				DataRow objLinha = objProcedure.Retorno_DataSet.Tables[0].Rows[0];

				Banco_ID = objLinha["chec_bank_fkey"].ToString().Trim();
				Agencia = objLinha["chec_agenc"].ToString().Trim();
				Conta = objLinha["chec_cc"].ToString().Trim();
				Numero = objLinha["chec_docu_numb"].ToString().Trim();
				Emitente = objLinha["chec_sacado"].ToString().Trim();
				// Any stored value other than "J" loads as an individual issuer, so an unexpected
				// code silently maps to Fisica.
				Tipo_Emitente = (objLinha["chec_tipo_sacado"].ToString().Trim() == "J" ? eTipo_Emitente.Juridica : eTipo_Emitente.Fisica);
				CPF_CNPJ = objLinha["chec_docu_01"].ToString().Trim();
				RG_IE = objLinha["chec_docu_02"].ToString().Trim();
				Cliente_ID = objLinha["chec_cust_fkey"].ToString().Trim();
				Fornecedor_ID = objLinha["chec_dist_fkey"].ToString().Trim();
				// A null date becomes DateTime.MinValue, the same sentinel Inserir treats as not
				// filled.
				Bom_Para = objLinha["chec_cred_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objLinha["chec_cred_date"]);
				// The value is rounded to two decimal places on load; a null value becomes zero,
				// which Inserir would reject if the object were inserted again.
				Valor = objLinha["chec_valo"] == DBNull.Value ? 0 : Math.Round(Convert.ToDecimal(objLinha["chec_valo"]), 2);
				Data_Cadastro = objLinha["chec_regi_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objLinha["chec_regi_date"]);
				Situacao = objLinha["chec_stat"].ToString().Trim();

				bool bTemDados = objLinha.Table.Columns.Contains("chec_proprio") && objLinha.Table.Columns.Contains("chec_bacc_id");
				// The own-cheque columns are optional in the result set; when either column is
				// absent, the cheque loads as not own and with no bank account.
				Proprio = bTemDados && objLinha["chec_proprio"] != DBNull.Value && Convert.ToBoolean(objLinha["chec_proprio"]);
				// int.MinValue stands for "no bank account", matching the default of the property
				// and the negative check in Inserir.
				Conta_Bancaria_ID = !bTemDados || objLinha["chec_bacc_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(objLinha["chec_bacc_id"]);

				myCarregado = true;
			}

			objProcedure.Retorno_DataSet.Dispose();

			return bOK;
		}

		/// <summary>
		/// Registra que um cheque foi utilizado por um movimento bancário
		/// </summary>
		/// <param name="sMovimento_Bancario_ID">Chave primária do movimento</param>
		public void Registrar_Uso(string sMovimento_Bancario_ID)
		{
			// Both the cheque key and the movement key must be present; the object is not
			// reloaded, so Situacao stays as it was until Carregar is called again.
			if (string.IsNullOrWhiteSpace(Pkey))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			if (string.IsNullOrWhiteSpace(sMovimento_Bancario_ID))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Movimento bancário"));

			Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCheque_Registrar_Uso");

			objProcedure.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, this.Pkey, false);
			objProcedure.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sMovimento_Bancario_ID, false);

			try { myConexao.Executar_Stored_Procedure(objProcedure); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
		}

		/// <summary>
		/// Vincula o cheque com o título a receber da tesouraria
		/// </summary>
		/// <param name="sTitulo_Pkey">Chave primária do título</param>
		public void Vincular_Titulo_Receber(string sTitulo_Pkey)
		{
			_Vincular_Titulo(sTitulo_Pkey, string.Empty);
		}

		/// <summary>
		/// Vincula o cheque com o título a pagar da tesouraria
		/// </summary>
		/// <param name="sTitulo_Pkey">Chave primária do título</param>
		public void Vincular_Titulo_Pagar(string sTitulo_Pkey)
		{
			_Vincular_Titulo(string.Empty, sTitulo_Pkey);
		}

		/// <summary>
		/// Exactly one of the two keys is filled by the public wrappers; the blank one is sent as
		/// null so the procedure can tell a receivable link from a payable one.
		/// </summary>
		private void _Vincular_Titulo(string sTitulo_Receber_Pkey, string sTitulo_Pagar_Pkey)
		{
			if (string.IsNullOrWhiteSpace(Pkey))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCheque_Vincular_Titulo");

			objProcedure.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, this.Pkey, false);
			objProcedure.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(sTitulo_Receber_Pkey) ? sTitulo_Receber_Pkey : (object)DBNull.Value, false);
			objProcedure.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(sTitulo_Pagar_Pkey) ? sTitulo_Pagar_Pkey : (object)DBNull.Value, false);

			try { myConexao.Executar_Stored_Procedure(objProcedure); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
		}
		#endregion Métodos
	}
}
