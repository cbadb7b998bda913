/*
 * Validates and writes the API settings of one bank account through a single stored procedure.
 * Salvar requires Conta_ID and Usuario_ID and sends every property as a parameter. Missing-field
 * errors and database errors both pass through Erros.Traduzir_Erro before being rethrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	[CALTARIX_TabelaMetadado("Conta_Bancaria_API", "cbap_id", false)]
	public class clsConta_Bancaria_API : ClasseBaseV2<clsConta_Bancaria_API>
	{
		public string Conta_ID { get; set; } = string.Empty;
		public bool Usa_Pagamento { get; set; }
		public bool Usa_Extrato { get; set; }
		public string Contrato_Pagamento { get; set; } = string.Empty;
		public string Modo_Envio { get; set; } = "L";
		public string Usuario_ID { get; set; } = string.Empty;

		#region Construtores
		public clsConta_Bancaria_API(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsConta_Bancaria_API(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsConta_Bancaria_API(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion

		public void Salvar()
		{
			if (Conta_ID.IsNullOrWhiteSpace())
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Conta_ID)));
			}

			if (Usuario_ID.IsNullOrWhiteSpace())
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Usuario_ID)));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Bancaria_API_Salvar");

			objSP.Adicionar_Parametro("@cbap_bacc_fkey", SqlDbType.Char, Conta_ID);
			// Only the contract is trimmed; Conta_ID, Modo_Envio and Usuario_ID go to their Char
			// parameters as set.
			objSP.Adicionar_Parametro("@cbap_contrato_pagamento", SqlDbType.VarChar, Contrato_Pagamento.Trim());
			objSP.Adicionar_Parametro("@cbap_usa_pagamento", SqlDbType.Bit, Usa_Pagamento);
			objSP.Adicionar_Parametro("@cbap_usa_extrato", SqlDbType.Bit, Usa_Extrato);
			objSP.Adicionar_Parametro("@cbap_modo_envio", SqlDbType.Char, Modo_Envio);
			objSP.Adicionar_Parametro("@cbap_alteracao_cuse_fkey", SqlDbType.Char, Usuario_ID);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			this.myCarregado = true;
		}
	}
}
