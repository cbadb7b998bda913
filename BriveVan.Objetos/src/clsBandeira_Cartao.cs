/*
 * Keeps one card-brand record, loads it by ID, and writes inserts, updates and deletes,
 * registering an event for each write. _Campos_Log builds a fixed-order list of key, label and
 * trimmed value. Inserir and Excluir log every entry of that list, while Atualizar loads a fresh
 * copy, pairs its list with the current one by position, and logs and saves only when something
 * differs. Pegar_Codigo_NFe reuses Carregar to return a two-digit NF-e code or an empty string.
 * Codigo is only ever filled from database rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
	public class clsBandeira_Cartao : ClasseBase
	{
		#region "Propriedades da Classe"

		/// <summary>
		/// Holds the crca_pkey value. Carregar, Atualizar, Verificar_Uso and Excluir throw on a
		/// blank ID before calling the database.
		/// </summary>
		public string ID { get; set; } = string.Empty;
		/// <summary>
		/// Filled only by Carregar or from the insert result, and Atualizar copies it from the
		/// stored record, so callers cannot change it.
		/// </summary>
		public string Codigo { get; private set; } = string.Empty;
		public string Descricao { get; set; } = string.Empty;
		public string Codigo_NFe { get; set; } = string.Empty;
		public string CNPJ { get; set; } = string.Empty;
		public string Telefone { get; set; } = string.Empty;
		public string Site { get; set; } = string.Empty;
		public string Email { get; set; } = string.Empty;

		#endregion

		#region "Construtores da Classe"

		public clsBandeira_Cartao(clsSessao objSessao) : base(objSessao) { }

		public clsBandeira_Cartao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public clsBandeira_Cartao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region "Métodos Privados"

		private void _Validar_Obrigatorios()
		{
			// Description is the only required field. Every other field may be blank and is stored
			// as DBNull by _Adicionar_Parametros_Campos.
			if (string.IsNullOrWhiteSpace(Descricao))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Bandeira"));
		}

		private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
		{
			// Blank or whitespace-only text becomes DBNull, and other text is trimmed; a Site of "
			// " is stored as null and a phone of " 1234 " as "1234".
			Func<string, object> aTextoOuNulo = sTexto =>
				(string.IsNullOrWhiteSpace(sTexto) ? (object)DBNull.Value : sTexto.Trim());

			// Descricao is trimmed with no null check, so _Validar_Obrigatorios must run first.
			// The key is not added here, which lets Inserir and Atualizar share this list.
			objSP.Adicionar_Parametro("@crca_desc", SqlDbType.VarChar, Descricao.Trim(), false);
			objSP.Adicionar_Parametro("@crca_tband", SqlDbType.Char, aTextoOuNulo(Codigo_NFe), false);
			objSP.Adicionar_Parametro("@crca_cnpj", SqlDbType.VarChar, aTextoOuNulo(CNPJ), false);
			objSP.Adicionar_Parametro("@crca_phon", SqlDbType.VarChar, aTextoOuNulo(Telefone), false);
			objSP.Adicionar_Parametro("@crca_inet_addr", SqlDbType.VarChar, aTextoOuNulo(Site), false);
			objSP.Adicionar_Parametro("@crca_inet_mail", SqlDbType.VarChar, aTextoOuNulo(Email), false);
		}

		private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			clsCALTARIX_Evento_Params_Full objLogParams = new clsCALTARIX_Evento_Params_Full();
			objLogParams.Fonte = Log_Params.Fonte;
			// The document label is "code - description". Inserir builds these params only after
			// the new ID and code are read back, so the log carries them.
			objLogParams.Documento = Codigo.Trim() + " - " + Descricao.Trim();
			objLogParams.Info_Chave = ID;
			return objLogParams;
		}

		/// <summary>
		/// Campos cujo valor entra no log interno de alteração (Info_Observacoes).
		/// </summary>
		private List<Campo_Log> _Campos_Log()
		{
			// Entry order matters, because Atualizar pairs the stored and new lists by index; both
			// lists must come from this method. Values are trimmed and null becomes empty, so
			// null, "" and "  " compare equal.
			List<Campo_Log> listCampos = new List<Campo_Log>();

			Action<string, string, string> aAdicionar = (sChave, sRotulo, sValor) =>
				listCampos.Add(new Campo_Log { Chave = sChave, Rotulo = sRotulo, Valor = (sValor ?? string.Empty).Trim() });

			aAdicionar("Codigo", "Código", Codigo);
			aAdicionar("Bandeira", "Bandeira", Descricao);
			aAdicionar("Codigo_NFe", "Código na NF-e", Codigo_NFe);
			aAdicionar("CNPJ", "CNPJ", CNPJ);
			aAdicionar("Telefone", "Telefone", Telefone);
			aAdicionar("Site", "Site", Site);
			aAdicionar("Email", "E-mail", Email);

			return listCampos;
		}

		private class Campo_Log
		{
			public string Chave;
			public string Rotulo;
			public string Valor;
		}

		#endregion

		#region "Métodos Públicos"

		public bool Carregar()
		{
			if (ID.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsBandeira_Cartao_Carregar_ID");
			objSP.Adicionar_Parametro("@crca_pkey", SqlDbType.Char, ID, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable); }
			catch (Exception Erro) { throw Erros.Traduzir_Erro(Erro); }

			// With no row, every property and myCarregado stay as they were.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;

			DataRow drwLinha = objSP.Retorno_DataSet.Tables[0].Rows[0];
			ID = drwLinha["crca_pkey"].ToString().Trim();
			Codigo = drwLinha["crca_code"].ToString().Trim();
			// Carriage returns and line feeds are removed, not replaced, so a stored "A\r\nB"
			// loads as "AB".
			Descricao = drwLinha["crca_desc"].ToString().Replace("\r", string.Empty).Replace("\n", string.Empty).Trim();
			Codigo_NFe = drwLinha["crca_tband"].ToString().Trim();
			CNPJ = drwLinha["crca_cnpj"].ToString().Trim();
			Telefone = drwLinha["crca_phon"].ToString().Trim();
			Site = drwLinha["crca_inet_addr"].ToString().Trim();
			Email = drwLinha["crca_inet_mail"].ToString().Trim();

			objSP.Retorno_DataSet.Dispose();
			myCarregado = true;
			return true;
		}

		/// <summary>
		/// Resolve o código de bandeira (crca_tband) de um cartão para a NFe/NFCe.
		/// Retorna string.Empty quando a bandeira não está cadastrada ou quando o
		/// código cadastrado não tem dois dígitos.
		/// </summary>
		public static string Pegar_Codigo_NFe(clsSessao objSessao, ConexaoSqlClient objConexao, string sID)
		{
			// Returns empty for a blank ID, an unknown ID, or a code that is not exactly two
			// digits; "3" or "0A" give empty, and "03" is returned. Errors raised by Carregar
			// still propagate.
			if (string.IsNullOrWhiteSpace(sID)) return string.Empty;

			clsBandeira_Cartao objBandeira = new clsBandeira_Cartao(objSessao, objConexao) { ID = sID };
			if (!objBandeira.Carregar()) return string.Empty;

			string sCodigo = objBandeira.Codigo_NFe;
			if (sCodigo.Length != 2 || !sCodigo.All(char.IsDigit)) return string.Empty;

			return sCodigo;
		}

		/// <summary>
		/// Insere uma nova bandeira e registra o log da operação (essa mensagem também guarda os
		/// campos informados, já que não há valor anterior a comparar).
		/// </summary>
		public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			_Validar_Obrigatorios();

			Stored_Procedure objSP = new Stored_Procedure("sp_clsBandeira_Cartao_Inserir");
			_Adicionar_Parametros_Campos(objSP);

			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable); }
			catch (Exception Erro) { throw Erros.Traduzir_Erro(Erro); }

			// The new ID and code are read from the first returned row. Codigo is never sent to
			// the insert procedure, only read back here.
			ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["crca_pkey"].ToString().Trim();
			Codigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["crca_code"].ToString().Trim();
			objSP.Retorno_DataSet.Dispose();
			myCarregado = true;

			List<Campo_Log> listCampos = _Campos_Log();
			clsCALTARIX_Evento_Params_Full objLogParams = _Novo_Params_Log(Log_Params);
			// Produces, for example, "Incluída com Código: 01 | Bandeira: X | ..." with every
			// field listed, including empty ones.
			objLogParams.Info_Observacoes = "Incluída com " +
				string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));
			foreach (Campo_Log objCampo in listCampos)
				objLogParams.Info_Observacoes_XML.Add(objCampo.Chave, objCampo.Valor);

			clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Bandeira_Cartao_Incluida, objLogParams);
		}

		/// <summary>
		/// Atualiza o registro (o código permanece o mesmo) e registra no log o valor anterior e o novo
		/// de cada campo que muda. Retorna false quando não havia nada para gravar.
		/// </summary>
		public bool Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			if (ID.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			_Validar_Obrigatorios();

			// Re-reads the stored record into a separate object so the comparison uses database
			// values and not this instance's edits. A missing row stops the update with an
			// informative message.
			clsBandeira_Cartao objAtual = new clsBandeira_Cartao(mySessao, myConexao);
			objAtual.ID = ID;
			if (!objAtual.Carregar())
				throw new MensagemInformativa_Exception("Esta bandeira não existe mais no banco. Feche a tela e abra de novo.");
			// Copying the stored code keeps the "Codigo" entry equal in both lists, so it never
			// shows as changed.
			Codigo = objAtual.Codigo;

			List<Campo_Log> listAtuais = objAtual._Campos_Log();
			List<Campo_Log> listNovos = _Campos_Log();

			List<string> listAlteracoes = new List<string>();
			clsCALTARIX_Evento_Params_Full objLogParams = _Novo_Params_Log(Log_Params);

			// Both lists have the same seven entries in the same order, so pairing by index is
			// valid. Because values are trimmed, changing Site from "a" to " a " counts as no
			// change.
			for (int iIndice = 0; iIndice < listNovos.Count; iIndice++)
			{
				if (listAtuais[iIndice].Valor != listNovos[iIndice].Valor)
				{
					listAlteracoes.Add(listNovos[iIndice].Rotulo + ": " +
						listAtuais[iIndice].Valor + " → " + listNovos[iIndice].Valor);
					objLogParams.Info_Observacoes_XML.Add(listNovos[iIndice].Chave,
						listAtuais[iIndice].Valor + " → " + listNovos[iIndice].Valor);
				}
			}

			// When nothing differs, the method returns false without calling the update procedure
			// or logging anything.
			if (listAlteracoes.Count == 0) return false;

			Stored_Procedure objSP = new Stored_Procedure("sp_clsBandeira_Cartao_Atualizar");
			objSP.Adicionar_Parametro("@crca_pkey", SqlDbType.Char, ID, false);
			_Adicionar_Parametros_Campos(objSP);

			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception Erro) { throw Erros.Traduzir_Erro(Erro); }
			myCarregado = true;

			// Each change reads as label, old value, arrow, new value, for example "Telefone: 1111
			// → 2222".
			objLogParams.Info_Observacoes = string.Join(" | ", listAlteracoes);
			clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Bandeira_Cartao_Alterada, objLogParams);
			return true;
		}

		/// <summary>
		/// Retorna os registros que usam a bandeira.
		/// </summary>
		public DataTable Verificar_Uso()
		{
			if (ID.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsBandeira_Cartao_Verificar_Uso");
			objSP.Adicionar_Parametro("@crca_pkey", SqlDbType.Char, ID, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable); }
			catch (Exception Erro) { throw Erros.Traduzir_Erro(Erro); }

			// Returns the first table directly; the DataSet is not disposed, so the table stays
			// usable by the caller.
			return objSP.Retorno_DataSet.Tables[0];
		}

		/// <summary>Exclui a bandeira (quem chama deve ter conferido antes se está em uso) e registra o log.</summary>
		public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			if (ID.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			// Loads the stored record before deleting so the log can describe what was removed. A
			// missing row raises the informative message.
			clsBandeira_Cartao objAtual = new clsBandeira_Cartao(mySessao, myConexao);
			objAtual.ID = ID;
			if (!objAtual.Carregar())
				throw new MensagemInformativa_Exception("Esta bandeira não existe mais no banco. Feche a tela e abra de novo.");

			Stored_Procedure objSP = new Stored_Procedure("sp_clsBandeira_Cartao_Excluir");
			objSP.Adicionar_Parametro("@crca_pkey", SqlDbType.Char, ID, false);

			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception Erro) { throw Erros.Traduzir_Erro(Erro); }

			// The log is built from the stored values in objAtual, not from this instance's
			// possibly edited properties.
			List<Campo_Log> listCampos = objAtual._Campos_Log();
			clsCALTARIX_Evento_Params_Full objLogParams = objAtual._Novo_Params_Log(Log_Params);
			objLogParams.Info_Observacoes = "Excluída. Tinha " +
				string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));
			foreach (Campo_Log objCampo in listCampos)
				objLogParams.Info_Observacoes_XML.Add(objCampo.Chave, objCampo.Valor);

			clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Bandeira_Cartao_Excluida, objLogParams);
			// Cleared only after both the delete and the event registration have completed.
			myCarregado = false;
		}

		#endregion
	}
}
