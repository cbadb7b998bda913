/*
 * Holds one line of a package test for one contract, built from a DataRow of an item query. The
 * constructor copies the item's identity and marks it skipped when contract-specific columns
 * exclude this contract. The other result fields are settable, and the constants are the values
 * Resultado takes.
 */
using System;


namespace ValroZa.Updater
{
	/// <summary>
	/// Uma linha do teste: o que aquele pacote marcado faz neste contrato.
	/// </summary>
	public class clsUpdater_Teste_Item
	{
		public const string cntOK = "OK";
		public const string cntErro = "ERRO";
		public const string cntErro_Ignorado = "ERRO IGNORADO";
		public const string cntPulado = "PULADO";
		public const string cntNao_Testado = "NÃO TESTADO";

		public int ID { get; private set; }
		public int Ordem { get; private set; }
		public string Trecho { get; private set; } = string.Empty;

		public bool Ignora_Erro { get; private set; }

		public System.Nullable<int> Erro { get; set; }

		public System.Nullable<int> Linha { get; set; }

		public string Resultado { get; set; } = string.Empty;
		public string Duracao { get; set; } = string.Empty;
		public string Mensagem { get; set; } = string.Empty;
		public string Aviso { get; set; } = string.Empty;

		public string SQL { get; set; } = string.Empty;

		/// <summary>
		/// Resultado stays empty unless a contract rule applies; the row must carry the cupdi_
		/// columns plus Trecho, Especifico and Ignorado.
		/// </summary>
		internal clsUpdater_Teste_Item(System.Data.DataRow row, int iContrato)
		{
			ID = System.Convert.ToInt32(row["cupdi_id"]);
			Ordem = System.Convert.ToInt32(row["cupdi_ordem"]);
			Ignora_Erro = System.Convert.ToBoolean(row["cupdi_ignorar_erro"]);
			Trecho = row["Trecho"].ToString();

			// This check runs first. With cupdi_especifico_conts_id 5 and iContrato 7, the item
			// becomes PULADO, and the message shows the Especifico column rather than the id.
			if (row["cupdi_especifico_conts_id"] != System.DBNull.Value
				&& System.Convert.ToInt32(row["cupdi_especifico_conts_id"]) != iContrato)
			{
				Resultado = cntPulado;
				Mensagem = string.Format("Item só do contrato {0}.", row["Especifico"]);
			}
			else if (row["cupdi_ignorar_conts_id"] != System.DBNull.Value
				&& System.Convert.ToInt32(row["cupdi_ignorar_conts_id"]) == iContrato)
			{
				// Reached only when the specific-contract rule did not skip the item; the item is
				// skipped when this contract is the one marked to be ignored.
				Resultado = cntPulado;
				Mensagem = string.Format("Item marcado para pular o contrato {0}.", row["Ignorado"]);
			}
		}
	}
}
