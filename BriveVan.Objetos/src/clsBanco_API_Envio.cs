/*
 * Reserves and tracks batches of payment titles sent to a bank API: a header row plus one row per
 * title, all read and written through stored procedures. Reservar is the only instance method. It
 * checks the required header properties, sends them with the numbering inputs, and reads back the
 * new ID and request number. The static methods take an explicit connection and work by ID:
 * Atualizar and Renumerar act on the header, Inserir_Item and Atualizar_Item act on items, and
 * Carregar returns the header DataSet. Text the bank returns is cut by Cortar before it is sent.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Envio de títulos de pagamento para API externa do banco.
	/// </summary>
	[CALTARIX_TabelaMetadado("Banco_API_Envio", "baen_id", false)]
	public class clsBanco_API_Envio : ClasseBaseV2<clsBanco_API_Envio>
	{
		#region "Constantes de Situação"

		/// <summary>
		/// Header codes. The item codes below reuse "PR" and "EN", so a code on its own does not
		/// show whether it belongs to a header or an item.
		/// </summary>
		public const string cntSituacao_Preparado = "PR";
		public const string cntSituacao_Enviado = "EN";
		public const string cntSituacao_Liberado = "LI";
		public const string cntSituacao_Finalizado = "FI";
		public const string cntSituacao_Recusado = "RE";

		public const string cntItem_Preparado = "PR";
		public const string cntItem_Enviado = "EN";
		public const string cntItem_Inconsistente = "IN";
		public const string cntItem_Agendado = "AG";
		public const string cntItem_Pago = "PG";
		public const string cntItem_Baixado = "BX";
		public const string cntItem_Rejeitado = "RJ";
		public const string cntItem_Devolvido = "DV";
		public const string cntItem_Cancelado = "CA";

		#endregion

		#region "Atributos da Classe"

		/// <summary>
		/// int.MinValue stands for "not reserved yet". Only Reservar sets it, from the row the
		/// procedure returns.
		/// </summary>
		public int ID { get; private set; } = int.MinValue;
		public string Banco { get; set; } = string.Empty;
		public string Filial_ID { get; set; } = string.Empty;
		public string Ambiente { get; set; } = string.Empty;
		public string Conta_Pkey { get; set; } = string.Empty;
		public string Contrato_Pagamento { get; set; } = string.Empty;
		/// <summary>
		/// int.MinValue means no bordero link, and Reservar sends it as DBNull.
		/// </summary>
		public int Bordero_ID { get; set; } = int.MinValue;
		public string Forma { get; set; } = string.Empty;
		public int Quantidade { get; set; } = 0;
		public decimal Valor { get; set; } = 0m;
		/// <summary>
		/// Only Reservar sets this. Renumerar returns the new number without touching any instance,
		/// so an object that reserved keeps its old number after a renumber.
		/// </summary>
		public long Numero_Requisicao { get; private set; } = 0;
		public string Usuario_ID { get; set; } = string.Empty;

		#endregion

		#region "Inicializadores"

		public clsBanco_API_Envio(clsSessao objSessao) : base(objSessao) { }

		public clsBanco_API_Envio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public clsBanco_API_Envio(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region "Métodos auxiliares"

		private void Salvar()
		{
		}

		#endregion

		#region "Métodos Públicos"

		/// <summary>
		/// Reserva um novo número de requisição para este envio, grava o cabeçalho do envio
		/// e carrega o ID e o número reservado.
		/// </summary>
		public void Reservar(long lNumero_Maximo, string sNumeros_Livres)
		{
			// These three checks run before any database call. Filial_ID, Ambiente,
			// Contrato_Pagamento and Forma are not checked and are sent even when empty.
			if (Banco.IsNullOrWhiteSpace())
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Banco"));
			if (Conta_Pkey.IsNullOrWhiteSpace())
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta_Pkey"));
			if (Usuario_ID.IsNullOrWhiteSpace())
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuario_ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Envio_Reservar");
			objSP.Adicionar_Parametro("@baen_banco", SqlDbType.Char, Banco, false);
			objSP.Adicionar_Parametro("@baen_site", SqlDbType.Char, Filial_ID, false);
			objSP.Adicionar_Parametro("@baen_ambiente", SqlDbType.Char, Ambiente, false);
			objSP.Adicionar_Parametro("@baen_bacc_fkey", SqlDbType.Char, Conta_Pkey, false);
			objSP.Adicionar_Parametro("@baen_contrato_pagamento", SqlDbType.VarChar, Contrato_Pagamento, false);
			objSP.Adicionar_Parametro("@baen_bord_fkey", SqlDbType.Int, Bordero_ID == int.MinValue ? (object)DBNull.Value : Bordero_ID, false);
			objSP.Adicionar_Parametro("@baen_forma", SqlDbType.Char, Forma, false);
			objSP.Adicionar_Parametro("@baen_quantidade", SqlDbType.Int, Quantidade, false);
			objSP.Adicionar_Parametro("@baen_valor", SqlDbType.Decimal, Valor, false);
			objSP.Adicionar_Parametro("@baen_inclusao_cuse_fkey", SqlDbType.Char, Usuario_ID, false);
			// Both numbering inputs are passed through unchanged. A null list of free numbers is
			// sent as an empty string, never as DBNull.
			objSP.Adicionar_Parametro("@numero_maximo", SqlDbType.BigInt, lNumero_Maximo, false);
			objSP.Adicionar_Parametro("@numeros_livres", SqlDbType.VarChar, sNumeros_Livres ?? string.Empty, false);

			// Only exceptions from the procedure call go through Erros.Traduzir_Erro. The reads of
			// the result below are not wrapped.
			try { myConexao.Carregar_Stored_Procedure(objSP); }
			catch (Exception Erro) { throw Erros.Traduzir_Erro(Erro); }

			// Expects the first table to have at least one row with the baen_id and
			// baen_numero_requisicao columns.
			DataRow linha = objSP.Retorno_DataSet.Tables[0].Rows[0];
			ID = Convert.ToInt32(linha["baen_id"]);
			Numero_Requisicao = Convert.ToInt64(linha["baen_numero_requisicao"]);
			// Set only after both returned values have been converted and stored.
			myCarregado = true;
		}

		/// <summary>
		/// Atualiza a situação do envio e os marcadores de envio/consulta em banco de dados.
		/// </summary>
		public static void Atualizar(ConexaoSqlClient objConexao, int iID, string sSituacao, string sEstado_Banco, bool bMarcar_Envio, bool bMarcar_Consulta, string sLiberacao_Usuario_ID, bool bMarcar_Tentativa = false)
		{
			// Unlike Reservar, this method validates no argument and does not wrap exceptions with
			// Traduzir_Erro. A null situation, bank state or releasing user is sent as DBNull, and
			// the three bit flags are always sent; bMarcar_Tentativa is false unless the caller
			// passes it.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Envio_Atualizar");
			objSP.Adicionar_Parametro("@baen_id", SqlDbType.Int, iID, false);
			objSP.Adicionar_Parametro("@baen_situacao", SqlDbType.Char, sSituacao ?? (object)DBNull.Value, false);
			// Cortar runs before the null fallback. A 150-character state is sent as its first 100
			// characters, and null stays null and becomes DBNull.
			objSP.Adicionar_Parametro("@baen_estado_banco", SqlDbType.VarChar, Cortar(sEstado_Banco, 100) ?? (object)DBNull.Value, false);
			objSP.Adicionar_Parametro("@marcar_envio", SqlDbType.Bit, bMarcar_Envio, false);
			objSP.Adicionar_Parametro("@marcar_consulta", SqlDbType.Bit, bMarcar_Consulta, false);
			objSP.Adicionar_Parametro("@baen_liberacao_cuse_fkey", SqlDbType.Char, sLiberacao_Usuario_ID ?? (object)DBNull.Value, false);
			objSP.Adicionar_Parametro("@marcar_tentativa", SqlDbType.Bit, bMarcar_Tentativa, false);
			objConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Reatribui o número de requisição de um envio.
		/// Retorna o número de requisição atribuído.
		/// </summary>
		public static long Renumerar(ConexaoSqlClient objConexao, int iID, long lNumero_Maximo, string sNumeros_Livres)
		{
			// The new number is read from the first row of the result. Callers holding an object
			// must use this return value, because Numero_Requisicao is not updated.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Envio_Renumerar");
			objSP.Adicionar_Parametro("@baen_id", SqlDbType.Int, iID, false);
			objSP.Adicionar_Parametro("@numero_maximo", SqlDbType.BigInt, lNumero_Maximo, false);
			objSP.Adicionar_Parametro("@numeros_livres", SqlDbType.VarChar, sNumeros_Livres ?? string.Empty, false);
			try { objConexao.Carregar_Stored_Procedure(objSP); }
			catch (Exception Erro) { throw Erros.Traduzir_Erro(Erro); }
			return Convert.ToInt64(objSP.Retorno_DataSet.Tables[0].Rows[0]["baen_numero_requisicao"]);
		}

		/// <summary>
		/// Carrega o cabeçalho de um envio por ID e retorna o DataSet.
		/// </summary>
		public static DataSet Carregar(ConexaoSqlClient objConexao, int iID)
		{
			// Returns the procedure's DataSet without reading rows or translating errors, and
			// leaves disposing it to the caller.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Envio_Carregar");
			objSP.Adicionar_Parametro("@baen_id", SqlDbType.Int, iID, false);
			objConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}

		/// <summary>
		/// Insere um item (título) do envio e retorna o ID do item gerado.
		/// bordero_item_id pode ser int.MinValue (sem vínculo).
		/// </summary>
		public static int Inserir_Item(ConexaoSqlClient objConexao, int iEnvio_ID, string sTitulo_Pkey, int iBordero_Item_ID, string sCodigo_Barras, decimal dValor, DateTime dData_Pagamento, int? iPix_Forma = null, string sPix_Chave = null, string sPix_Documento = null, string sPix_Banco = null, string sPix_Agencia = null, string sPix_Conta = null)
		{
			// The new item ID comes back through a return parameter read as Retorno_Valor after
			// execution, not through a result row.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Envio_Item_Inserir");
			objSP.Adicionar_Parametro("@baei_baen_fkey", SqlDbType.Int, iEnvio_ID, false);
			objSP.Adicionar_Parametro("@baei_topa_fkey", SqlDbType.Char, sTitulo_Pkey, false);
			// int.MinValue marks "no bordero item" and is sent as DBNull. A null barcode is sent
			// as an empty string instead.
			objSP.Adicionar_Parametro("@baei_brti_fkey", SqlDbType.Int, iBordero_Item_ID == int.MinValue ? (object)DBNull.Value : iBordero_Item_ID, false);
			objSP.Adicionar_Parametro("@baei_codigo_barras", SqlDbType.VarChar, sCodigo_Barras ?? string.Empty, false);
			objSP.Adicionar_Parametro("@baei_valor", SqlDbType.Decimal, dValor, false);
			objSP.Adicionar_Parametro("@baei_data_pagamento", SqlDbType.DateTime, dData_Pagamento, false);
			objSP.Adicionar_Parametro_Retorno("@baei_id", SqlDbType.Int);

			// The six Pix parameters are added only when iPix_Forma has a value. Without it, none
			// is sent even if a key or account string is filled. Inside the block, null strings go
			// as empty strings.
			if (iPix_Forma.HasValue)
			{
				objSP.Adicionar_Parametro("@baei_pix_forma", SqlDbType.TinyInt, iPix_Forma.Value, false);
				objSP.Adicionar_Parametro("@baei_pix_chave", SqlDbType.VarChar, sPix_Chave ?? string.Empty, false);
				objSP.Adicionar_Parametro("@baei_pix_documento", SqlDbType.VarChar, sPix_Documento ?? string.Empty, false);
				objSP.Adicionar_Parametro("@baei_pix_banco", SqlDbType.VarChar, sPix_Banco ?? string.Empty, false);
				objSP.Adicionar_Parametro("@baei_pix_agencia", SqlDbType.VarChar, sPix_Agencia ?? string.Empty, false);
				objSP.Adicionar_Parametro("@baei_pix_conta", SqlDbType.VarChar, sPix_Conta ?? string.Empty, false);
			}

			objConexao.Executar_Stored_Procedure(objSP);
			return Convert.ToInt32(objSP.Retorno_Valor);
		}

		/// <summary>
		/// Atualiza os dados retornados pelo banco sobre um item do envio.
		/// </summary>
		public static void Atualizar_Item(ConexaoSqlClient objConexao, int iItem_ID, string sSituacao, string sIdentificador_Banco, string sEstado_Banco, string sErros, decimal? dValor_Pago, DateTime? dData_Pago, string sAutenticacao, int? iBaixa_Lote, string sBaixa_Falha)
		{
			// Every argument except the ID may be null, and each null is sent as an explicit
			// DBNull.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Envio_Item_Atualizar");
			objSP.Adicionar_Parametro("@baei_id", SqlDbType.Int, iItem_ID, false);
			objSP.Adicionar_Parametro("@baei_situacao", SqlDbType.Char, sSituacao ?? (object)DBNull.Value, false);
			// Length limits are 40 for the identifier and authentication, 100 for the state, and
			// 500 for errors and the write-off failure. A 620-character error list, for example,
			// is sent as its first 500 characters.
			objSP.Adicionar_Parametro("@baei_identificador_banco", SqlDbType.VarChar, Cortar(sIdentificador_Banco, 40) ?? (object)DBNull.Value, false);
			objSP.Adicionar_Parametro("@baei_estado_banco", SqlDbType.VarChar, Cortar(sEstado_Banco, 100) ?? (object)DBNull.Value, false);
			objSP.Adicionar_Parametro("@baei_erros", SqlDbType.VarChar, Cortar(sErros, 500) ?? (object)DBNull.Value, false);
			objSP.Adicionar_Parametro("@baei_valor_pago", SqlDbType.Decimal, dValor_Pago.HasValue ? (object)dValor_Pago.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@baei_data_pago", SqlDbType.DateTime, dData_Pago.HasValue ? (object)dData_Pago.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@baei_autenticacao", SqlDbType.VarChar, Cortar(sAutenticacao, 40) ?? (object)DBNull.Value, false);
			objSP.Adicionar_Parametro("@baei_baixa_lote", SqlDbType.Int, iBaixa_Lote.HasValue ? (object)iBaixa_Lote.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@baei_baixa_falha", SqlDbType.VarChar, Cortar(sBaixa_Falha, 500) ?? (object)DBNull.Value, false);
			objConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Returns null for null, the text unchanged when its length is at most iTamanho, and
		/// otherwise the first iTamanho characters; "ABCDEF" with 4 gives "ABCD". Callers pass only
		/// positive constants, so Substring always gets a valid length.
		/// </summary>
		private static string Cortar(string sTexto, int iTamanho)
		{
			if (sTexto == null) return null;
			return sTexto.Length <= iTamanho ? sTexto : sTexto.Substring(0, iTamanho);
		}

		#endregion
	}
}
