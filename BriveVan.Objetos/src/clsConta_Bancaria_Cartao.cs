/*
 * Keeps one card of a bank account in step with its table and records an audit event for each
 * insert, update and delete. Carregar fills the properties from one row. Inserir, Atualizar and
 * Excluir call their stored procedures, then use _Campos_Log to build labelled field values that
 * become both the readable text and the XML details of the event. Unset values are held as
 * sentinels (int.MinValue, DateTime.MinValue, zero for the limit) and become DBNull on save.
 * Atualizar and Excluir first reload the stored row into a second instance on the same connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
	[CALTARIX_TabelaMetadado("Bank_Account_Card", "bacd_id", false)]
	public class clsConta_Bancaria_Cartao : ClasseBaseV2<clsConta_Bancaria_Cartao>
	{
		/// <summary>
		/// One audit entry: Chave is the XML key, Rotulo the label in the readable text, and Valor
		/// the value, already formatted and trimmed.
		/// </summary>
		private class Campo_Log
		{
			public string Chave;
			public string Rotulo;
			public string Valor;
		}

		#region Campos privados
		private decimal myLimite;
		#endregion

		#region Campos Públicos
		/// <summary>
		/// int.MinValue means no key yet. Carregar, Atualizar and Excluir refuse to run with it,
		/// and Inserir replaces it with the key returned by the database.
		/// </summary>
		public int ID { get; set; } = int.MinValue;

		public int Conta_Bancaria_ID { get; set; } = int.MinValue;

		public string Final { get; set; } = string.Empty;

		public string Funcionario_ID { get; set; } = string.Empty;

		public string Bandeira_ID { get; set; } = string.Empty;

		/// <summary>
		/// The three day fields use int.MinValue for empty. _Adicionar_Parametros_Campos sends that
		/// as DBNull, and Carregar turns a DBNull back into int.MinValue.
		/// </summary>
		public int Dia_Fechamento { get; set; } = int.MinValue;

		public int Dia_Vencimento { get; set; } = int.MinValue;

		public int Melhor_Dia_Compra { get; set; } = int.MinValue;

		/// <summary>
		/// Zero stands for no limit: it is saved as DBNull, and a DBNull limit loads as zero, so a
		/// limit of exactly 0 cannot be kept as a value.
		/// </summary>
		public decimal Limite
		{
			get { return myLimite; }
			set{ myLimite = value; }
		}
		public DateTime Validade { get; set; } = DateTime.MinValue;

		public bool Ativo { get; set; } = true;

		public string Observacoes { get; set; } = string.Empty;

		/// <summary>
		/// Conta, Titular and Bandeira are filled only by Carregar, from the columns of the same
		/// names, and are never sent when saving.
		/// </summary>
		public string Conta { get; private set; } = string.Empty;

		public string Titular { get; private set; } = string.Empty;

		public string Bandeira { get; private set; } = string.Empty;
		#endregion

		#region Construtores
		public clsConta_Bancaria_Cartao(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsConta_Bancaria_Cartao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsConta_Bancaria_Cartao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion

		#region Métodos públicos

		private void Salvar()
		{
		}

		/// <summary>
		/// Requires ID. When the procedure returns no row, the method returns false and leaves
		/// every property as it was. Otherwise it copies the first row, mapping DBNull to the same
		/// sentinels the save path turns into DBNull, and marks the object loaded.
		/// </summary>
		public bool Carregar()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
			}

			var sp = new Stored_Procedure("sp_clsConta_Bancaria_Cartao_Carregar_ID");

			sp.Adicionar_Parametro("@bacd_id", SqlDbType.Int, ID);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
			{
				return false;
			}

			var drow = sp.Retorno_DataSet.Tables[0].Rows[0];

			this.Conta_Bancaria_ID = Convert.ToInt32(drow["bacd_bacc_id"]);
			this.Final = drow["bacd_final"].ToString();
			// Bandeira_ID is trimmed here while Funcionario_ID keeps the value as read.
			// _Campos_Log trims both, so the difference never shows up as a change in Atualizar.
			this.Funcionario_ID = (drow["bacd_empl_fkey"] == DBNull.Value) ? string.Empty : (drow["bacd_empl_fkey"].ToString());
			this.Bandeira_ID = (drow["bacd_crca_fkey"] == DBNull.Value) ? string.Empty : (drow["bacd_crca_fkey"].ToString().Trim());
			this.Dia_Fechamento = (drow["bacd_dia_fechamento"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(drow["bacd_dia_fechamento"]);
			this.Dia_Vencimento = (drow["bacd_dia_vencimento"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(drow["bacd_dia_vencimento"]);
			this.Melhor_Dia_Compra = (drow["bacd_melhor_dia_compra"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(drow["bacd_melhor_dia_compra"]);
			this.Limite = (drow["bacd_limite"] == DBNull.Value) ? decimal.Zero : Convert.ToDecimal(drow["bacd_limite"]);
			this.Validade = (drow["bacd_validade"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(drow["bacd_validade"]);
			// bacd_ativo and bacd_bacc_id are converted without a DBNull check, so the row must
			// carry values in both.
			this.Ativo = Convert.ToBoolean(drow["bacd_ativo"]);
			this.Observacoes = drow["bacd_memo"].ToString();

			this.Conta = drow["Conta"].ToString();
			this.Titular = drow["Titular"].ToString();
			this.Bandeira = drow["Bandeira"].ToString();

			sp.Retorno_DataSet.Dispose();

			myCarregado = true;

			return true;
		}

		/// <summary>
		/// Carrega as bandeiras "sugeridas" pra escolher na hora de cadastrar um cartão
		/// </summary>
		public static DataSet Carregar_Bandeiras(ConexaoSqlClient objConexao)
		{
			// Runs on the connection passed in rather than an instance one, with no error
			// translation, and hands the DataSet to the caller without disposing it.
			var sp = new Stored_Procedure("sp_clsConta_Bancaria_Cartao_Carregar_Bandeiras");

			objConexao.Carregar_Stored_Procedure(sp);

			return sp.Retorno_DataSet;
		}

		/// <summary>
		/// Validates, inserts, then logs. The log is built after ID is set from the return value,
		/// so Info_Chave holds the new key. Every field is written, empty ones with an empty value,
		/// e.g. "Incluído com Conta corrente (ID): 7 | Final: 1234 | Titular (código):  | ...".
		/// </summary>
		public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			_Validar_Obrigatorios();

			var sp = new Stored_Procedure("sp_clsConta_Bancaria_Cartao_Inserir");

			// The new key comes back through this return parameter and is read from
			// sp.Retorno_Valor once the procedure has run.
			sp.Adicionar_Parametro_Retorno("@bacd_id", SqlDbType.Int);

			_Adicionar_Parametros_Campos(sp);

			try
			{
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			ID = Convert.ToInt32(sp.Retorno_Valor);
			myCarregado = true;

			// -- Registrar Evento
			List<Campo_Log> listCampos = _Campos_Log();

			clsCALTARIX_Evento_Params_Full objLog_Params = _Novo_Params_Log(Log_Params);

			objLog_Params.Info_Observacoes = "Incluído com " + string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));

			foreach (Campo_Log item in listCampos)
			{
				objLog_Params.Info_Observacoes_XML.Add(item.Chave, item.Valor);
			}

			clsCALTARIX_Evento.Registrar_Evento(this.mySessao, this.myConexao, eEventos.Financeiro_Cartao_Incluido, objLog_Params);
		}

		/// <summary>
		///  Atualiza os campos. Retorno = <c>true</c> se houve alteração, <c>false</c> se nada mudou
		/// </summary>
		public bool Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
			}

			_Validar_Obrigatorios();

			// compara o estado atual com o que está no banco pra gerar o evento só com o que realmente mudou
			var objAntes = new clsConta_Bancaria_Cartao(this.mySessao, this.myConexao) { ID = this.ID };

			// The reload runs on the same connection. If the row is gone, the method stops with an
			// informative message before any write or event.
			if (!objAntes.Carregar())
			{
				throw new MensagemInformativa_Exception("Este cartão não existe mais no banco. Feche a tela e abra de novo.");
			}

			List<Campo_Log> listCampos_Antes = objAntes._Campos_Log();
			List<Campo_Log> listCampos_Depois = this._Campos_Log();

			var listValorAntigo = new List<string>();
			clsCALTARIX_Evento_Params_Full objLog_Params = _Novo_Params_Log(Log_Params);

			// Both lists come from _Campos_Log in the same fixed order, so index i is the same
			// field on both sides. Values are compared as formatted, trimmed text. If
			// Dia_Vencimento goes from 10 to 15, the text gets "Dia de vencimento: 10 → 15" and
			// XML key Dia_Vencimento gets "10 → 15". A change of Final from " 1234" to "1234" is
			// not counted.
			for (int i = 0; i < listCampos_Depois.Count; i++)
			{
				if (listCampos_Antes[i].Valor == listCampos_Depois[i].Valor)
				{
					continue;
				}

				listValorAntigo.Add(listCampos_Depois[i].Rotulo + ": " + listCampos_Antes[i].Valor + " → " + listCampos_Depois[i].Valor);
				objLog_Params.Info_Observacoes_XML.Add(listCampos_Depois[i].Chave, listCampos_Antes[i].Valor + " → " + listCampos_Depois[i].Valor);
			}

			// When nothing differs, the update procedure is not called and no event is recorded.
			if (listValorAntigo.Count == 0)
			{
				return false;
			}

			var sp = new Stored_Procedure("sp_clsConta_Bancaria_Cartao_Atualizar");

			sp.Adicionar_Parametro("@bacd_id", SqlDbType.Int, ID);

			_Adicionar_Parametros_Campos(sp);

			try
			{
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			myCarregado = true;

			objLog_Params.Info_Observacoes = string.Join(" | ", listValorAntigo);

			clsCALTARIX_Evento.Registrar_Evento(this.mySessao, this.myConexao, eEventos.Financeiro_Cartao_Alterado, objLog_Params);

			return true;
		}

		public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
			}

			// Carrega antes de excluir pra gerar a trilha de auditoria com o registro que está sendo apagado
			var objAntes = new clsConta_Bancaria_Cartao(this.mySessao, this.myConexao);

			objAntes.ID = this.ID;

			if (!objAntes.Carregar())
			{
				throw new MensagemInformativa_Exception("Este cartão não existe mais no banco. Feche a tela e abra de novo.");
			}

			var sp = new Stored_Procedure("sp_clsConta_Bancaria_Cartao_Excluir");

			sp.Adicionar_Parametro("@bacd_id", SqlDbType.Int, ID);

			try
			{
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			// -- Registrar Evento
			List<Campo_Log> listCampos = objAntes._Campos_Log();

			// The event is built from objAntes, so its Documento and field values come from the
			// stored row rather than from any unsaved edits on this instance.
			clsCALTARIX_Evento_Params_Full objLog_Params = objAntes._Novo_Params_Log(Log_Params);

			objLog_Params.Info_Observacoes = "Excluído. Tinha " + string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));

			foreach (Campo_Log item in listCampos)
			{
				objLog_Params.Info_Observacoes_XML.Add(item.Chave, item.Valor);
			}

			clsCALTARIX_Evento.Registrar_Evento(this.mySessao, this.myConexao, eEventos.Financeiro_Cartao_Excluido, objLog_Params);

			// ID is kept; only the loaded flag is cleared.
			this.myCarregado = false;
		}

		#endregion

		#region Métodos privados

		/// <summary>
		/// Shared by Inserir and Atualizar; Excluir skips it and needs only ID.
		/// </summary>
		private void _Validar_Obrigatorios()
		{
			if (Conta_Bancaria_ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta corrente"));
			}

			if (string.IsNullOrWhiteSpace(Final))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Final do cartão"));
			}
		}

		/// <summary>
		/// Used by both insert and update, so the two procedures get the same parameter set. Each
		/// sentinel or blank becomes DBNull, and text values are trimmed except the two Char keys.
		/// </summary>
		private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
		{
			objSP.Adicionar_Parametro("@bacd_bacc_id", SqlDbType.Int, Conta_Bancaria_ID);
			objSP.Adicionar_Parametro("@bacd_final", SqlDbType.VarChar, Final.Trim());
			objSP.Adicionar_Parametro("@bacd_empl_fkey", SqlDbType.Char, (string.IsNullOrWhiteSpace(Funcionario_ID) ? (object)DBNull.Value : Funcionario_ID));
			objSP.Adicionar_Parametro("@bacd_crca_fkey", SqlDbType.Char, (string.IsNullOrWhiteSpace(Bandeira_ID) ? (object)DBNull.Value : Bandeira_ID));
			objSP.Adicionar_Parametro("@bacd_dia_fechamento", SqlDbType.TinyInt, (Dia_Fechamento == int.MinValue ? (object)DBNull.Value : Dia_Fechamento));
			objSP.Adicionar_Parametro("@bacd_dia_vencimento", SqlDbType.TinyInt, (Dia_Vencimento == int.MinValue ? (object)DBNull.Value : Dia_Vencimento));
			objSP.Adicionar_Parametro("@bacd_melhor_dia_compra", SqlDbType.TinyInt, (Melhor_Dia_Compra == int.MinValue ? (object)DBNull.Value : Melhor_Dia_Compra));
			objSP.Adicionar_Parametro("@bacd_limite", SqlDbType.Decimal, (Limite == decimal.Zero ? (object)DBNull.Value : Limite));
			objSP.Adicionar_Parametro("@bacd_validade", SqlDbType.Date, (Validade == DateTime.MinValue ? (object)DBNull.Value : Validade));
			objSP.Adicionar_Parametro("@bacd_ativo", SqlDbType.Bit, Ativo);
			objSP.Adicionar_Parametro("@bacd_memo", SqlDbType.VarChar, (string.IsNullOrWhiteSpace(Observacoes) ? (object)DBNull.Value : Observacoes.Trim()));
		}

		/// <summary>
		/// Documento is built from Final and Info_Chave from ID as they are on the instance it is
		/// called on, so the caller chooses whose state the event names.
		/// </summary>
		private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			return new clsCALTARIX_Evento_Params_Full
			{
				Fonte = Log_Params.Fonte,
				Documento = "Cartão final " + Final.Trim(),
				Info_Chave = ID.ToString()
			};
		}

		/// <summary>
		/// Builds eleven entries in a fixed order that Atualizar relies on to pair fields by index.
		/// Each value passes through gAdicionar_Campo, which turns null into empty and trims.
		/// Sentinels become empty text, Limite uses N2, Validade uses dd/MM/yyyy, and Ativo becomes
		/// Ativo or Cancelado.
		/// </summary>
		private List<Campo_Log> _Campos_Log()
		{
			var listCampos = new List<Campo_Log>();

			Action<string, string, string> gAdicionar_Campo = (sChave, sRotulo, sValor) =>
			{
				listCampos.Add(new Campo_Log
				{
					Chave = sChave,
					Rotulo = sRotulo,
					Valor = (sValor ?? string.Empty).Trim()
				});
			};

			Func<int, string> gDia_Log = iDia =>
			{
				return (iDia == int.MinValue ? string.Empty : iDia.ToString());
			};

			gAdicionar_Campo("Conta_ID", "Conta corrente (ID)", Conta_Bancaria_ID.ToString());
			gAdicionar_Campo("Final", "Final", Final);
			gAdicionar_Campo("Funcionario_ID", "Titular (código)", Funcionario_ID);
			gAdicionar_Campo("Bandeira_ID", "Bandeira (código)", Bandeira_ID);
			gAdicionar_Campo("Dia_Fechamento", "Dia de fechamento", gDia_Log(Dia_Fechamento));
			gAdicionar_Campo("Dia_Vencimento", "Dia de vencimento", gDia_Log(Dia_Vencimento));
			gAdicionar_Campo("Melhor_Dia_Compra", "Melhor dia de compra", gDia_Log(Melhor_Dia_Compra));
			gAdicionar_Campo("Limite", "Limite", (Limite == decimal.Zero ? string.Empty : Limite.ToString("N2")));
			gAdicionar_Campo("Validade", "Validade", (Validade == DateTime.MinValue ? string.Empty : Validade.ToString("dd/MM/yyyy")));
			gAdicionar_Campo("Ativo", "Situação", (Ativo ? "Ativo" : "Cancelado"));
			gAdicionar_Campo("Observacoes", "Observações", Observacoes);

			return listCampos;
		}
		#endregion
	}
}
