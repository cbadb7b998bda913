/*
 * Builds an in-memory EFD-Contribuições (SPED) file for one branch and date range by reading
 * fiscal documents from the database and filling the record tree of objSped. Montar_SPED runs the
 * block builders in a fixed order: block 0 identification, then block A (services), C (goods, plus
 * C500 utility bills) and D (transport), each for third-party notes and, for A and C, the branch's
 * own notes. Each builder builds a SQL string on objConexao, walks the result rows, loads the full
 * note object per row and turns it into header and item records. All builders share objSped, whose
 * Existe_Registro_* lookups stop the same participant (0150), item (0200), unit (0190), nature
 * (0400) or information (0450) from being added twice across blocks. Progress goes out through a
 * static event after each phase and each row.
 */
using System;
using System.Data;
using System.Text;

using CALTARIX;
using Funcoes = CALTARIX.Funcoes;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.SPED.EFD_CONTRIBUICOES
{
   
	/// <summary>
	/// Stateless static builder: the only thing it keeps between calls is the static progress
	/// event, so every call to Montar_SPED works only on the objSped it is given.
	/// </summary>
	public class CONTRIBUICOES
   	{
   		#region Delegates
   			/// <summary>
   			/// Progress callback signature: a text message plus the current and total row counts;
   			/// the builders send 0 and 0 when they only announce a new phase, and a 1-based
   			/// position and the row count while walking query results.
   			/// </summary>
   			public delegate void Status_MontaSpedEventHandler(string sMensagem, int iProgresso_Atual, int iProgresso_Total);
   			
	   		/// <summary>
	   		/// Static, so one subscription receives progress from every Montar_SPED call in the
	   		/// process, not only from a single file being built.
	   		/// </summary>
	   		public static event Status_MontaSpedEventHandler Status_MontaSped;
	   		/// <summary>
	   		/// Single raising point used by every builder, so subscribers see phase headers and
	   		/// per-row progress in the same order the records are built.
	   		/// </summary>
	   		protected static void OnMudanca_StatusEvent(string sMensagem, int iProgresso_Atual, int iProgresso_Total)
			{
				// Raising an event with no handlers attached would throw NullReferenceException,
				// so the message is dropped when nobody listens.
				if (Status_MontaSped != null)
					Status_MontaSped(sMensagem, iProgresso_Atual, iProgresso_Total);
			}
   		#endregion
   		
   		/// <summary>
   		/// Entry point: fills objSped in place and returns nothing. The flags narrow which own
   		/// notes are read (entries, exits, sales/returns only) and choose whether participant codes
   		/// are internal codes with an F/C prefix or the document numbers of the participants.
   		/// </summary>
   		public static void Montar_SPED(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
   		{
   			//
   			//	Declaração de variáveis
   			//
   			decimal dCreditosPIS = 0;
   			// Running totals handed by reference to the two block C builders, which add to them
   			// per note or per item; they start at zero for each call.
   			decimal dCreditosCOFINS = 0;
   			decimal dDebitosPIS = 0;
   			decimal dDebitosCOFINS = 0;
   			
   			//
   			//	Gerar o Bloco 0 (Abertura, Identificação e Referências)
   			//
   			MontaSped_Bloco_0(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);

   			//
   			//	Gerar o Bloco A - Documentos Fiscais - Serviços (ISS)
   			//		[A010, A100 (A110), A170]
   			//		[0150, 0190, 0200]
   			//
   			MontaSped_Bloco_A_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
   			// Runs after the third-party A builder, which is the one that adds the A010
   			// establishment record; this builder adds A100 records to the same Registro_A001 list.
   			MontaSped_Bloco_A_Proprias(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
   
			//
   			//	Gerar o Bloco C - Documentos Fiscais - Mercadorias (ICMS/IPI)
   			//		[C010, C100 (C110, C170), C500]
   			//		[0150, 0190, 0200]
   			//
   			MontaSped_Bloco_C_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, ref dDebitosPIS, ref dDebitosCOFINS, ref dCreditosPIS, ref dCreditosCOFINS, bUsar_CNPJ_Cod_Participante);
   			// The ref arguments bind by position, so dDebitosPIS arrives as dDebitos_ICMS,
   			// dDebitosCOFINS as dCreditos_ICMS, dCreditosPIS as dDebitos_IPI and dCreditosCOFINS
   			// as dCreditos_IPI in both C builders.
   			MontaSped_Bloco_C_Proprias(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, ref dDebitosPIS, ref dDebitosCOFINS, ref dCreditosPIS, ref dCreditosCOFINS, bUsar_CNPJ_Cod_Participante);

   			//
   			//	Gerar o Bloco D - Documentos Fiscais - Transportes (ICMS)
   			//		[D010, D100]
   			//		[0150, 0450]
   			//
   			MontaSped_Bloco_D_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
		}
   		
   		/// <summary>
   		/// Turns any value into text for a SQL string literal by doubling each single quote, so the
   		/// value cannot close the quote it is placed in.
   		/// </summary>
   		private static string Texto_Sql(object oValor)
   		{
   			// Example: a branch ID of a'b becomes a''b, which SQL reads back as a'b;
   			// Convert.ToString gives an empty string for null.
   			return Convert.ToString(oValor).Replace("'", "''");
   		}
   		
   		#region Montagem dos Blocos
   		/// <summary>
   		/// Fills the opening and identification records (0000, 0100, 0110, 0111, 0120, 0140) from
   		/// the branch and its accountant; it runs no SQL and reads only objFilialEspecifica.
   		/// </summary>
   		private static void MontaSped_Bloco_0(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
   		{
			OnMudanca_StatusEvent("Gerando Bloco 0", 0, 0);

			//
			//	Bloco 0	Abertura
			//			Registro 0000 (Abertura)
			//

			//
			//	Registro 0000 - Abertura
			//
			OnMudanca_StatusEvent("Gerando Bloco 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);
			
			// Loads the branch only when it has not been loaded yet; the later builders read
			// objFilialEspecifica.ID and CNPJ without loading it, so this block has to run first.
			if (!objFilialEspecifica.Carregado) objFilialEspecifica.Carregar();

			// The file is always written as an original, not a rectifying one, with the opening
			// special-situation flag.
			objSped.Registro_0000.TIPO_ESCRIT	= CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eTIPO_ESCRIT.Original;
			objSped.Registro_0000.IND_SIT_ESP = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eIND_SIT_ESP.Abertura;

			// Left empty because no previous receipt number applies to an original file.
			objSped.Registro_0000.NUM_REC_ANTERIOR = "";
			objSped.Registro_0000.DT_INI		= dData_Inicio;
			objSped.Registro_0000.DT_FIN		= dData_Final;
			objSped.Registro_0000.NOME			= objFilialEspecifica.Razao_Social;
			objSped.Registro_0000.CNPJ			= objFilialEspecifica.CNPJ;
						
			// The state comes from the city of the branch address here, while record 0140 takes it
			// from the address's own UF property.
			objSped.Registro_0000.UF			= objFilialEspecifica.Endereco.Cidade.UF.Sigla;
			objSped.Registro_0000.COD_MUN		= objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
			objSped.Registro_0000.SUFRAMA		= "";
			
			// Company nature and activity are fixed values, not read from the branch data.
			objSped.Registro_0000.IND_NAT_PJ = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eIND_NAT_PJ.Sociedade_Empresaria_Em_Geral;
			objSped.Registro_0000.IND_ATIV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eIND_ATIV.Comercio;

			//
			//	Registro 0100 - Dados do Contabilista
			//
			OnMudanca_StatusEvent("Gerando Bloco 0100 - Dados do Contabilista", 0, 0);
			
			// Exactly one accountant record is built per call, filled entirely from the branch's
			// Contabilista.
			CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0100 objRegistro_0100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0100();

			objRegistro_0100.NOME			= objFilialEspecifica.Contabilista.Nome;
			objRegistro_0100.CPF			= objFilialEspecifica.Contabilista.CPF;
			objRegistro_0100.CRC			= objFilialEspecifica.Contabilista.CRC;
			objRegistro_0100.CNPJ			= objFilialEspecifica.Contabilista.CNPJ;
			objRegistro_0100.CEP			= objFilialEspecifica.Contabilista.Endereco.CEP;
			objRegistro_0100.END_			= objFilialEspecifica.Contabilista.Endereco.Logradouro;
			objRegistro_0100.NUM			= objFilialEspecifica.Contabilista.Endereco.Numero;
			objRegistro_0100.COMPL			= objFilialEspecifica.Contabilista.Endereco.Complemento;
			objRegistro_0100.BAIRRO			= objFilialEspecifica.Contabilista.Endereco.Bairro;
			objRegistro_0100.FONE			= objFilialEspecifica.Contabilista.Fone;
			objRegistro_0100.FAX			= objFilialEspecifica.Contabilista.FAX;
			objRegistro_0100.EMAIL			= objFilialEspecifica.Contabilista.Email;
			objRegistro_0100.COD_MUN		= objFilialEspecifica.Contabilista.Endereco.Cidade.Codigo_IBGE;

			// Added under Registro_0001 so it is written inside the block 0 opening record.
			objSped.Registro_0000.Registro_0001.Registros_0100.Add(objRegistro_0100);
			
			//
			//	Registro 0110 - Regimes de Apuração e de Apropriação de Crédito
			//
			OnMudanca_StatusEvent("Gerando Bloco 0110 - Regimes de Apuração da Contribuição Social e de Apropriação de Crédito", 0, 0);
			
			// The four regime fields are fixed: cumulative incidence, direct credit appropriation,
			// contribution by rate only, and consolidated accrual regime.
			objSped.Registro_0000.Registro_0001.Registro_0110.COD_INC_TRIB = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eCOD_INC_TRIB.Cumulativo;
			objSped.Registro_0000.Registro_0001.Registro_0110.IND_APRO_CRED = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eIND_APRO_CRED.Apropriacao_Direta;
			objSped.Registro_0000.Registro_0001.Registro_0110.COD_TIPO_CONT = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eCOD_TIPO_CONT.Exclusivamente_a_Aliquota;
			objSped.Registro_0000.Registro_0001.Registro_0110.IND_REG_CUM = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eIND_REG_CUM.Regime_de_Competencia_Consolidado;
			
			//
			//	Registro 0111 - Receita Bruta Mensal para PIS/COFINS
			//
			OnMudanca_StatusEvent("Gerando Bloco 0111 - Tabela de Receita Bruta Mensal Para Fins de Rateio de Créditos Comuns", 0, 0);

			// All gross-revenue fields of 0111 are written as zero.
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_NT_MI = 0m;
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_TRIB_MI = 0m;
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_EXP = 0m;
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_CUM = 0m;
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_TOTAL = 0m;

			//
			//	Registro 0120 - Identificação de EFD-Contribuições Sem Dados a Escriturar
			//
			OnMudanca_StatusEvent("Gerando Bloco 0120 - Identificação de EFD-Contribuições Sem Dados a Escriturar", 0, 0);
			
			// MMyyyy gives the month and four-digit year of the start date, e.g. a start in March
			// becomes "03" followed by the year; dData_Final is not used.
			objSped.Registro_0000.Registro_0001.Registro_0120.MES_REFER = dData_Inicio.ToString("MMyyyy");
			objSped.Registro_0000.Registro_0001.Registro_0120.INF_COMP = "MANUAL";

			//
			//	Registro 0140 - Tabela de Cadastro de Estabelecimentos
			//
			OnMudanca_StatusEvent("Gerando Bloco 0140 - Tabela de Cadastro de Estabelecimentos", 0, 0);
			
			CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0140 objRegistro_0140 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0140();

			// The branch is registered as the single establishment with code "1".
			objRegistro_0140.COD_EST	= "1";
			objRegistro_0140.NOME		= objFilialEspecifica.Razao_Social;
			objRegistro_0140.CNPJ		= objFilialEspecifica.CNPJ;
			objRegistro_0140.UF			= objFilialEspecifica.Endereco.UF;
			objRegistro_0140.IE			= objFilialEspecifica.IE;
			objRegistro_0140.COD_MUN	= objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
			objRegistro_0140.IM			= objFilialEspecifica.IM;
			objRegistro_0140.SUFRAMA	= "";

			// One 0140 per call, so a file covers only the branch passed in.
			objSped.Registro_0000.Registro_0001.Registros_0140.Add(objRegistro_0140);
		}

   		private static void MontaSped_Bloco_1(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			StringBuilder objSql = new StringBuilder();

			return;
		}
   		
   		private static void MontaSped_Bloco_9(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			StringBuilder objSql = new StringBuilder();
			
		}
   		

   		/// <summary>
   		/// Builds A100 records with A170 items for the branch's own service notes (series model 2),
   		/// adding the participants, items, units and natures they reference to block 0. It loads
   		/// each note fully, so its cost grows with one query per row plus the note's own loading.
   		/// </summary>
   		private static void MontaSped_Bloco_A_Proprias(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			DataSet objSet;
			StringBuilder objSql = new StringBuilder();

			int iPosicao = 0;
			int iIPID = 1;

			//
			//	Bloco A	Documentos Fiscais - Serviços (ISS)
			//			A010 A100 A170
			//
			OnMudanca_StatusEvent("Gerando Bloco A - Notas de Proprias", 0, 0);
			// The query returns only note keys, withholding amounts and a computed ISS; all other
			// A100 fields come from the loaded note object.
			objSql = new StringBuilder();
			objSql.Append("SELECT fiou_pkey,");
			objSql.Append("fiou_pis_valor_retido_fonte, fiou_cofins_valor_retido_fonte, fiou_csll_valor_retido_fonte, fiou_irrf_valor_retido_fonte_bc,");
			objSql.Append("fiou_irrf_valor_retido_fonte, fiou_prev_valor_retido_fonte_bc, fiou_prev_valor_retido_fonte,");
			// Per note, ISS is the sum over items of rate times quantity times unit price divided
			// by 100, or 0 when the note has no items; e.g. rate 5 on 2 units at 100.00 gives 5 *
			// 200 / 100 = 10.00.
			objSql.Append("ISNULL((SELECT SUM((fiot_tax3_rate * (fiot_qty * fiot_unit_pric)) / 100.0) FROM Fiscal_Document_Out_Item WHERE fiot_fiou_fkey = fiou_pkey), 0) AS Valor_ISS ");
			objSql.Append("FROM Fiscal_Document_Out ");
			objSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
			objSql.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
			// The range is widened to cover the whole first and last days, from midnight of
			// dData_Inicio to 23:59:59 of dData_Final.
			objSql.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			// With bApenas_Vendas, only movement types flagged as sale or return pass.
			if (bApenas_Vendas) objSql.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
			// Only series of model 2 are read here; models 55 and 65 are handled by the block C
			// builder.
			objSql.Append("    AND seri_modelo IN ('2')");
			// Restricts the rows to the branch, with its ID escaped by Texto_Sql.
			objSql.AppendFormat("    AND fiou_site = '{0}'", Texto_Sql(objFilialEspecifica.ID));
			// Only one direction is filtered: entries alone give moty_tipo 'E', exits alone give
			// 'S'; when both flags are equal, neither filter is added and all directions pass.
			if (bGerar_Entradas & !bGerar_Saidas) objSql.Append("    AND moty_tipo = 'E'");
			else if (!bGerar_Entradas & bGerar_Saidas) objSql.Append("    AND moty_tipo = 'S'");
			// Only notes with status '4' and a document number are read.
			objSql.Append("    AND fiou_stat = '4' ");
			objSql.Append("    AND NOT fiou_docu_numb IS NULL");

			// Runs the query; the DataSet is disposed after the loop.
			objSet = objConexao.Carregar_DataSet(objSql.ToString());
			
			
			iPosicao = 0;
			// One A100 per row; rows are handled in the order the query returns them.
			foreach (DataRow iLinha in objSet.Tables[0].Rows)
			{
				// Position is increased before the call, so the first row reports 1 of Count.
				OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (A100, 0150, A170, 0200)", ++iPosicao, objSet.Tables[0].Rows.Count);
				
				// Loads the complete note by its key; participant, items, totals and key of the
				// electronic invoice are all read from this object.
				clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null, objConexao);
				objNota.Pkey = iLinha["fiou_pkey"].ToString();
				objNota.Carregar();
				
				string sCodigo_Participante = null;
				string sTipo = null;
				
				// Participant code: without the CNPJ flag it is "F" or "C" plus the internal code
				// (e.g. supplier code 123 gives "F123"); with the flag, legal entities use their
				// CNPJ passed through Limpar_CNPJ_CPF and others the CPF through Pegar_Numeros.
				if (objNota.Destinatario.Eh_Fornecedor)
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = "F" + objNota.Destinatario.Fornecedor.Codigo;
					else if (objNota.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
						sCodigo_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota.Destinatario.Fornecedor.CNPJ);
					else
						sCodigo_Participante = Funcoes.Texto.Pegar_Numeros(objNota.Destinatario.Fornecedor.CPF);
					sTipo = "F";

				}
				else
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = "C" + objNota.Destinatario.Cliente.Codigo;
					else if (objNota.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
						sCodigo_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota.Destinatario.Cliente.CNPJ);
					else
						sCodigo_Participante = Funcoes.Texto.Pegar_Numeros(objNota.Destinatario.Cliente.CPF);
					sTipo = "C";
				}
				
				// A participant already registered by an earlier note or block is not added again,
				// so the first note that uses a code decides the 0150 contents.
				if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante))
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();

					// sTipo is always "C" or "F" at this point, so exactly one branch sets the
					// code and name.
					if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "C")
					{
						objRegistro_0150.COD_PART = sCodigo_Participante;
						objRegistro_0150.NOME	= objNota.Destinatario.Cliente.Razao_Social;
					}
					else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "F")
					{
						objRegistro_0150.COD_PART = sCodigo_Participante;
						objRegistro_0150.NOME	= objNota.Destinatario.Fornecedor.Razao_Social;
					}
					// Country, documents and address are read from the note's recipient, not from
					// the customer or supplier master record.
					objRegistro_0150.COD_PAIS	= objNota.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
					objRegistro_0150.CNPJ		= objNota.Destinatario.CNPJ;
					objRegistro_0150.CPF		= objNota.Destinatario.CPF;
					objRegistro_0150.IE			= objNota.Destinatario.IE;
					objRegistro_0150.COD_MUN	= objNota.Destinatario.Endereco.Cidade.Codigo_IBGE;
					objRegistro_0150.SUFRAMA	= objNota.Destinatario.SUFRAMA;
					// The street is cut to its leftmost 60 characters.
					objRegistro_0150.END_		= CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota.Destinatario.Endereco.Logradouro, 60);
					objRegistro_0150.NUM		= objNota.Destinatario.Endereco.Numero;
					objRegistro_0150.COMPL		= objNota.Destinatario.Endereco.Complemento;
					objRegistro_0150.BAIRRO		= objNota.Destinatario.Endereco.Bairro;

					objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
				}

				// Header record for this note; it is filled completely before its items are
				// attached.
				CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100 objRegistro_A100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100();
	
				// Exit movement types give an exit operation; every other type is written as an
				// entry.
				if (objNota.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
					objRegistro_A100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.Saida;
				else
					objRegistro_A100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.Entrada;
				objRegistro_A100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.EmissaoPropria;
				objRegistro_A100.COD_PART = sCodigo_Participante;
				// Only printed and cancelled notes get a situation code here; any other situation
				// leaves COD_SIT as the record's default.
				if (objNota.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
					objRegistro_A100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Emitido_Escrit;
				else if (objNota.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
					objRegistro_A100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Cancelado;
				objRegistro_A100.SER = objNota.Serie_Fiscal.Serie;
				objRegistro_A100.SUB = "";
				// Passing the number through a 64-bit integer drops leading zeros, e.g. "000123"
				// becomes "123"; a number that does not parse throws and stops the whole build.
				objRegistro_A100.NUM_DOC = Convert.ToInt64(objNota.Numero).ToString();
				objRegistro_A100.CHV_NFSE = objNota.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
				objRegistro_A100.DT_DOC = objNota.Data_Emissao;
				// DateTime.MinValue marks a missing exit date, in which case the issue date is
				// used.
				if (objNota.Data_Saida != DateTime.MinValue)
					objRegistro_A100.DT_EXE_SERV = objNota.Data_Saida;
				else
					objRegistro_A100.DT_EXE_SERV = objNota.Data_Emissao;
				objRegistro_A100.VL_DOC = objNota.Total_Nota;
				// Direct cast, so the note's payment indicator must share numeric values with the
				// SPED enumeration.
				objRegistro_A100.IND_PGTO = (CALTARIX.SPED.Std.Util.eIND_PGTO)objNota.Pegar_Indicador_Forma_Pagamento();
				objRegistro_A100.VL_DESC = objNota.Total_Desconto;
				// Both PIS and COFINS bases are the note total.
				objRegistro_A100.VL_BC_PIS = objNota.Total_Nota;
				objRegistro_A100.VL_PIS = objNota.PIS_Valor;
				objRegistro_A100.VL_BC_COFINS = objNota.Total_Nota;
				objRegistro_A100.VL_COFINS = objNota.COFINS_Valor;
				// Withheld PIS and COFINS come from the query row, not from the loaded note.
				objRegistro_A100.VL_PIS_RET = Convert.ToDecimal(iLinha["fiou_pis_valor_retido_fonte"]);
				objRegistro_A100.VL_COFINS_RET = Convert.ToDecimal(iLinha["fiou_cofins_valor_retido_fonte"]);
				// The ISS computed by the query's subselect.
				objRegistro_A100.VL_ISS = Convert.ToDecimal(iLinha["Valor_ISS"]);

				// One A170 per note item; each item also may add 0200, 0190 and 0400 records to
				// block 0.
				foreach (clsNota_Fiscal_Propria_Item iLinhaItem in objNota.Itens)
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170 objRegistro_A170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170();
					objRegistro_A170.NUM_ITEM = iLinhaItem.Sequencia.ToString();
					objRegistro_A170.COD_ITEM = iLinhaItem.Codigo;
					objRegistro_A170.DESCR_COMPL = iLinhaItem.Descricao;
					// Item value is the product/service total; the rated discount goes separately
					// in VL_DESC.
					objRegistro_A170.VL_ITEM = iLinhaItem.Total_Produto_Servico;
					objRegistro_A170.VL_DESC = iLinhaItem.Desconto_Rateado;
					objRegistro_A170.IND_ORIG_CRED = CALTARIX.SPED.Std.Util.eIND_ORIG_CRED.Mercado_Interno;
					objRegistro_A170.CST_PIS = iLinhaItem.CST_PIS.ID;
					objRegistro_A170.VL_BC_PIS = iLinhaItem.PIS_BC_Valor;
					objRegistro_A170.ALIQ_PIS = iLinhaItem.PIS_Aliquota;
					objRegistro_A170.VL_PIS = iLinhaItem.PIS_Valor;
					objRegistro_A170.CST_COFINS = iLinhaItem.CST_COFINS.ID;
					objRegistro_A170.VL_BC_COFINS = iLinhaItem.COFINS_BC_Valor;
					objRegistro_A170.ALIQ_COFINS = iLinhaItem.COFINS_Aliquota;
					objRegistro_A170.VL_COFINS = iLinhaItem.COFINS_Valor;
					// The accounting account comes from the item's CFOP.
					objRegistro_A170.COD_CTA = iLinhaItem.CFOPP.Codigo_Conta_Contabil;
					objRegistro_A170.COD_CCUS = "";
					
					// Item master record added only the first time its code appears in the whole
					// file.
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(iLinhaItem.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
						objRegistro_0200.COD_ITEM = iLinhaItem.Codigo;
						objRegistro_0200.DESCR_ITEM = iLinhaItem.Descricao;
						objRegistro_0200.COD_BARRA = iLinhaItem.Produto.Codigo_GTIN;
						objRegistro_0200.COD_ANT_ITEM = string.Empty;
						objRegistro_0200.UNID_INV = iLinhaItem.Produto.Unidade_Medida.ID;
						objRegistro_0200.TIPO_ITEM = iLinhaItem.Produto.SPED_Tipo_Item.Tipo;
						// An empty NCM is written as eight zeros.
						if (iLinhaItem.Produto.NCM == "")
							objRegistro_0200.COD_NCM = "00000000";
						else
							objRegistro_0200.COD_NCM = iLinhaItem.Produto.NCM;
						objRegistro_0200.EX_IPI = string.Empty;
						// COD_GEN is the first two characters of the product's NCM.
						objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(iLinhaItem.Produto.NCM, 2);
						objRegistro_0200.COD_LST = string.Empty;
						objRegistro_0200.ALIQ_ICMS = iLinhaItem.Produto.ICMS_Aliquota;
						
						objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

						// The unit is only checked when a new item is registered, and added once
						// per unit ID.
						if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID))
							objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID, iLinhaItem.Produto.Unidade_Medida.Nome));
					}
					// Each movement-type code gets one nature-of-operation record for the whole
					// file.
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0400(iLinhaItem.Tipo_Movimento.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
						objRegistro_0400.COD_NAT = iLinhaItem.Tipo_Movimento.Codigo;
						objRegistro_0400.DESCR_NAT = iLinhaItem.Tipo_Movimento.Natureza_Operacao;
						
						objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
					}

					// The item is attached after block 0 has been updated, so every code it
					// references is already registered.
					objRegistro_A100.Registros_A170.Add(objRegistro_A170);
				}


				// Only notes whose series model is "55" and that carry observations get an
				// information record.
				if (objNota.Serie_Fiscal.Modelo.ID == "55" && objNota.Observacoes != string.Empty)
				{
					// The code is "NP" followed by the counter iIPID.
					string sCodInf = string.Format("NP{0}", iIPID.ToString());

					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objRegistro_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();	
					objRegistro_0450.COD_INF = sCodInf;
					// The observations are trimmed, passed through Remover_Caracter_Especial and
					// cut to 255 characters.
					objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNota.Observacoes.Trim()), 255);
					objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);

					// The A110 only points at the 0450 by code; its own complementary text is
					// empty.
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110 objRegistro_A110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110();	
					objRegistro_A110.COD_INF = sCodInf;
					objRegistro_A110.TXT_COMPL = string.Empty;
					objRegistro_A100.Registros_A110.Add(objRegistro_A110);
				}

				// The header goes into block A after all its items and A110 records are attached.
				objSped.Registro_0000.Registro_A001.Registros_A100.Add(objRegistro_A100);
			}
			// Releases the result set once every row has been turned into records.
			objSet.Dispose();
			objSet = null;
		}
   		
   		/// <summary>
   		/// Builds A010 and one A100 with A170 items per third-party service note (model 'SV') of
   		/// the branch, registering participants, items, units, natures and information records in
   		/// block 0.
   		/// </summary>
   		private static void MontaSped_Bloco_A_Terceiros(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			DataSet objSet;
			StringBuilder objSql = new StringBuilder();

			int iPosicao = 0;

			OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros", 0, 0);

			// The establishment record of block A is added once per call, carrying the branch
			// CNPJ.
			CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A010 objRegistro_A010 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A010();	
			objRegistro_A010.CNPJ = objFilialEspecifica.CNPJ;
			objSped.Registro_0000.Registro_A001.Registros_A010.Add(objRegistro_A010);

			objSql = new StringBuilder();
			// The customer key is turned into an empty string when null, so a row without a
			// customer can be detected by comparing with empty text.
			objSql.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
			objSql.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
			objSql.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
			objSql.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi,fiin_tax3_valu, fiin_tax4_basi, ");
			objSql.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
			// Each credit column is a per-note sum over its items, or 0 when the note has no
			// items.
			objSql.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
			objSql.Append("FROM Fiscal_Document_In ");
			objSql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
			objSql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
			objSql.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
			// Third-party notes are selected by their entry date, covering whole days from
			// dData_Inicio to dData_Final.
			objSql.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			// Only notes of model 'SV' are read here.
			objSql.Append("    AND fiin_fimo_fkey IN ('SV')");
			objSql.AppendFormat("    AND fiin_site = '{0}'", Texto_Sql(objFilialEspecifica.ID));
			objSet = objConexao.Carregar_DataSet(objSql.ToString());
			iPosicao = 0;
			foreach (DataRow iLinha in objSet.Tables[0].Rows)
			{
				OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (C100, 0150, A170, 0200)", ++iPosicao, objSet.Tables[0].Rows.Count);

				string sCodigo_Participante = string.Empty;
				string sTipo = string.Empty;
				// An empty customer key means the note came from a distributor, so the participant
				// is the supplier; otherwise it is the customer.
				if (iLinha["Cust_Pkey"].ToString().Trim() == string.Empty)
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("F{0}", iLinha["dist_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["dist_docu_01"].ToString());
					sTipo = "F";
				}
				else
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("C{0}", iLinha["cust_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["cust_docu_01"].ToString());
					sTipo = "C";
				}
				
				// A participant seen before, in this or an earlier block, is not registered again.
				if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante))
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();

					// Cliente
					if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "C")
					{
						// Loads the customer master record because the query row carries only its
						// code and document.
						clsCliente objCliente = new clsCliente(null, objConexao);
						objCliente.ID = iLinha["Cust_Pkey"].ToString();

						// Fields are filled only when loading succeeds.
						if (objCliente.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objCliente.Razao_Social;
							// A city or country that is null gives an empty country code instead
							// of throwing.
							if (objCliente.Endereco_Comercial.Cidade != null)
							{
								if (objCliente.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objCliente.CNPJ;
							objRegistro_0150.CPF		= objCliente.CPF;
							objRegistro_0150.IE			= objCliente.IE_RG;
							if (objCliente.Endereco_Comercial.Cidade != null)
								objRegistro_0150.COD_MUN	= objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
							else
								objRegistro_0150.COD_MUN	= string.Empty;
							objRegistro_0150.SUFRAMA	= objCliente.SUFRAMA;
							objRegistro_0150.END_		= objCliente.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objCliente.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objCliente.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objCliente.Endereco_Comercial.Bairro;
						}
					}
					// Fornecedor
					else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "F")
					{
						clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
						objFornecedor.ID = iLinha["Dist_Pkey"].ToString();

						if (objFornecedor.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objFornecedor.Razao_Social;
							if (objFornecedor.Endereco_Comercial.Cidade != null)
							{
								if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objFornecedor.CNPJ;
							objRegistro_0150.CPF		= objFornecedor.CPF;
							objRegistro_0150.IE			= objFornecedor.IE_RG;
							if (objFornecedor.Endereco_Comercial.Cidade != null)
								objRegistro_0150.COD_MUN	= objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
							else
								objRegistro_0150.COD_MUN	= string.Empty;
							objRegistro_0150.SUFRAMA	= objFornecedor.SUFRAMA;
							objRegistro_0150.END_		= objFornecedor.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objFornecedor.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objFornecedor.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objFornecedor.Endereco_Comercial.Bairro;
						}
					}
					
					objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
				}
				
				// The note is loaded for its payment indicator, items and complementary
				// information; header values come from the query row.
				clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
				objNota.Pkey = iLinha["fiin_pkey"].ToString();
				objNota.Carregar();
				
				CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100 objRegistro_A100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100();
				// Third-party service notes are always written as entries issued by third parties
				// and as regular, non-cancelled documents.
				objRegistro_A100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.Entrada;
				objRegistro_A100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.Terceiros;
				objRegistro_A100.COD_PART = sCodigo_Participante;
				objRegistro_A100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Emitido_Escrit;
				// The series is taken from the note's type column.
				objRegistro_A100.SER = iLinha["fiin_type"].ToString();
				objRegistro_A100.SUB = "";
				// Keeps the last nine characters of the code, keeps the digits and converts them,
				// dropping leading zeros: "NF-000001234" gives "000001234" and then "1234"; nine
				// digits always fit in an Int32.
				objRegistro_A100.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(iLinha["fiin_code"].ToString(), 9))).ToString();
				// The access key is copied as read, without cleaning.
				objRegistro_A100.mvarCHV_NFSE = iLinha["fiin_nfe_chave_acesso"].ToString();
				
				// Document date is the issue date; service date is the entry date.
				objRegistro_A100.DT_DOC = Convert.ToDateTime(iLinha["fiin_date"]);
				objRegistro_A100.DT_EXE_SERV = Convert.ToDateTime(iLinha["fiin_in___date"]);
				objRegistro_A100.VL_DOC = Convert.ToDecimal(iLinha["fiin_valu"]);
				// The "Outros" indicator is mapped by name; any other value is cast through its
				// integer value to the SPED enumeration.
				if (objNota.Pegar_Indicador_Forma_Pagamento() == clsNota_Fiscal_Terceiros.eNFe_IndPag.Outros)
					objRegistro_A100.IND_PGTO = CALTARIX.SPED.Std.Util.eIND_PGTO.Outros;
				else
					objRegistro_A100.IND_PGTO = (CALTARIX.SPED.Std.Util.eIND_PGTO)System.Convert.ToInt32(objNota.Pegar_Indicador_Forma_Pagamento());
				objRegistro_A100.VL_DESC = Convert.ToDecimal(iLinha["fiin_disc_valu"]);
				// The PIS and COFINS bases are the full document value.
				objRegistro_A100.VL_BC_PIS = Convert.ToDecimal(iLinha["fiin_valu"]);
				objRegistro_A100.VL_PIS = Convert.ToDecimal(iLinha["Credito_PIS"]);
				objRegistro_A100.VL_BC_COFINS = Convert.ToDecimal(iLinha["fiin_valu"]);
				objRegistro_A100.VL_COFINS = Convert.ToDecimal(iLinha["Credito_COFINS"]);
				// The withheld amounts reuse the same summed credit values as VL_PIS and
				// VL_COFINS.
				objRegistro_A100.VL_PIS_RET = Convert.ToDecimal(iLinha["Credito_PIS"]);
				objRegistro_A100.VL_COFINS_RET = Convert.ToDecimal(iLinha["Credito_COFINS"]);
				// ISS comes from the note's tax3 value column.
				objRegistro_A100.VL_ISS = Convert.ToDecimal(iLinha["fiin_tax3_valu"]);

				// One A170 per item of the loaded note, built from the credit fields of the item.
				foreach (clsNota_Fiscal_Terceiros_Item iLinhaItem in objNota.Itens_Nota)
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170 objRegistro_A170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170();
					objRegistro_A170.NUM_ITEM = iLinhaItem.Sequencia.ToString();
					objRegistro_A170.COD_ITEM = iLinhaItem.Codigo;
					objRegistro_A170.DESCR_COMPL = iLinhaItem.Descricao;
					objRegistro_A170.VL_ITEM = iLinhaItem.Total_Produto;
					objRegistro_A170.VL_DESC = iLinhaItem.Desconto_Rateado;
					objRegistro_A170.IND_ORIG_CRED = CALTARIX.SPED.Std.Util.eIND_ORIG_CRED.Mercado_Interno;
					objRegistro_A170.CST_PIS = iLinhaItem.CST_PIS.ID;
					// Bases and values are the item's credit figures, while the rates are the
					// item's plain PIS and COFINS rates.
					objRegistro_A170.VL_BC_PIS = iLinhaItem.PIS_CREDITO_BC;
					objRegistro_A170.ALIQ_PIS = iLinhaItem.PIS_Aliquota;
					objRegistro_A170.VL_PIS = iLinhaItem.PIS_CREDITO_Valor;
					objRegistro_A170.CST_COFINS = iLinhaItem.CST_COFINS.ID;
					objRegistro_A170.VL_BC_COFINS = iLinhaItem.COFINS_CREDITO_BC;
					objRegistro_A170.ALIQ_COFINS = iLinhaItem.COFINS_Aliquota;
					objRegistro_A170.VL_COFINS = iLinhaItem.COFINS_CREDITO_Valor;
					objRegistro_A170.COD_CTA = "";
					objRegistro_A170.COD_CCUS = "";
					// Every item gets the same credit-base nature.
					objRegistro_A170.NAT_BC_CRED = CALTARIX.SPED.Std.Util.eNAT_BC_CRED.Outras_Operacoes_com_Direito_a_Credito;
					
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(iLinhaItem.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
						objRegistro_0200.COD_ITEM = iLinhaItem.Codigo;
						objRegistro_0200.DESCR_ITEM = iLinhaItem.Descricao;
						objRegistro_0200.COD_BARRA = iLinhaItem.Produto.Codigo_GTIN;
						objRegistro_0200.COD_ANT_ITEM = string.Empty;
						objRegistro_0200.UNID_INV = iLinhaItem.Produto.Unidade_Medida.ID;
						objRegistro_0200.TIPO_ITEM = iLinhaItem.Produto.SPED_Tipo_Item.Tipo;
						// If reading the product NCM throws, the item code is written with eight
						// zeros instead.
						try
						{
							objRegistro_0200.COD_NCM = iLinhaItem.Produto.NCM;
						}
						catch (Exception iErro)
						{
							objRegistro_0200.COD_NCM = "00000000";
						}
						objRegistro_0200.EX_IPI = string.Empty;
						objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(iLinhaItem.Produto.NCM, 2);
						objRegistro_0200.COD_LST = string.Empty;
						objRegistro_0200.ALIQ_ICMS = iLinhaItem.Produto.ICMS_Aliquota;
						
						objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

						if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID))
							objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID, iLinhaItem.Produto.Unidade_Medida.Nome));
					}
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0400(iLinhaItem.TipoMovimento.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
						objRegistro_0400.COD_NAT = iLinhaItem.TipoMovimento.Codigo;
						objRegistro_0400.DESCR_NAT = iLinhaItem.TipoMovimento.Natureza_Operacao;
						
						objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
					}

					objRegistro_A100.Registros_A170.Add(objRegistro_A170);
				}

				// Each complementary information of the note produces an A110; its 0450 text is
				// registered only once per code.
				foreach (clsNota_Fiscal_Terceiros_Info_Complementar objInfoComp in objNota.Informacoes_Complementares)
				{
					// Dedupe by code means the first description seen for a code is the one
					// written in 0450.
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0450(objInfoComp.Informacao_Complementar_Documento_Fiscal.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objInfComp_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();
						objInfComp_0450.COD_INF = objInfoComp.Informacao_Complementar_Documento_Fiscal.Codigo;
						objInfComp_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objInfoComp.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
						
						objSped.Registro_0000.Registro_0001.Registros_0450.Add(objInfComp_0450);
					}

					// The A110 carries the code plus this note's own complementary text.
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110 objRegistro_A110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110();
					objRegistro_A110.COD_INF = objInfoComp.Informacao_Complementar_Documento_Fiscal.Codigo;
					objRegistro_A110.TXT_COMPL = objInfoComp.Descricao_Complementar;

					objRegistro_A100.Registros_A110.Add(objRegistro_A110);
				}

				// Header added to block A after its items and information records.
				objSped.Registro_0000.Registro_A001.Registros_A100.Add(objRegistro_A100);
			}
			objSet.Dispose();
			objSet = null;
		}
   		
   		/// <summary>
   		/// Builds C100 and C170 records for the branch's own models 55 and 65 notes, adding to the
   		/// running totals passed by reference and registering block 0 references as it goes.
   		/// </summary>
   		private static void MontaSped_Bloco_C_Proprias(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerarEntradas, bool bGerarSaidas, bool bApenasVendas, ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI, ref decimal dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante)
		{
			DataSet objSet;
			StringBuilder objSql = new StringBuilder();

			int iPosicao = 0;
			int iIPID = 1;

			OnMudanca_StatusEvent("Gerando Bloco C - Notas Próprias", 0, 0);

			//
			//	Notas de Entradas / Saidas (NF-e e NFC-e)
			//
			objSql = new StringBuilder();
			// Only note keys are read; every value of the record comes from the loaded note.
			objSql.Append("SELECT fiou_pkey ");
			objSql.Append("FROM Fiscal_Document_Out ");
			objSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
			objSql.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
			objSql.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			if (bApenasVendas) objSql.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
			// Models 55 and 65 only; the filters for branch, direction, sales, status and number
			// match the block A query.
			objSql.Append("    AND seri_modelo IN ('55', '65')");
			objSql.AppendFormat("    AND fiou_site = '{0}'", Texto_Sql(objFilialEspecifica.ID));
			if (bGerarEntradas & !bGerarSaidas) objSql.Append("    AND moty_tipo = 'E'");
			else if (!bGerarEntradas & bGerarSaidas) objSql.Append("    AND moty_tipo = 'S'");
			objSql.Append("    AND fiou_stat = '4' ");
			objSql.Append("    AND NOT fiou_docu_numb IS NULL");
			objSet = objConexao.Carregar_DataSet(objSql.ToString());
			iPosicao = 0;
			foreach (DataRow iLinha in objSet.Tables[0].Rows)
			{
				// Reports the 1-based row position against the number of rows.
				OnMudanca_StatusEvent("Gerando Bloco C100 e Derivados - Notas Próprias", ++iPosicao, objSet.Tables[0].Rows.Count);
				
				clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null, objConexao);
				objNota.Pkey = iLinha["fiou_pkey"].ToString();
				objNota.Carregar();
				
				string sCodigo_Participante = null;
				string sTipo = null;
				// Same participant code rules as the block A own-notes builder, so the same
				// recipient gets the same code in both blocks.
				if (objNota.Destinatario.Eh_Fornecedor)
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = "F" + objNota.Destinatario.Fornecedor.Codigo;
					else if (objNota.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
						sCodigo_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota.Destinatario.Fornecedor.CNPJ);
					else
						sCodigo_Participante = Funcoes.Texto.Pegar_Numeros(objNota.Destinatario.Fornecedor.CPF);
					sTipo = "F";
				}
				else
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = "C" + objNota.Destinatario.Cliente.Codigo;
					else if (objNota.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
						sCodigo_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota.Destinatario.Cliente.CNPJ);
					else
						sCodigo_Participante = Funcoes.Texto.Pegar_Numeros(objNota.Destinatario.Cliente.CPF);
					sTipo = "C";
				}
				
				if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante))
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();

					if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "C")
					{
						objRegistro_0150.COD_PART = sCodigo_Participante;
						objRegistro_0150.NOME	= objNota.Destinatario.Cliente.Razao_Social;
					}
					else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "F")
					{
						objRegistro_0150.COD_PART = sCodigo_Participante;
						objRegistro_0150.NOME	= objNota.Destinatario.Fornecedor.Razao_Social;
					}
					// Country, documents and address are taken from the note's recipient; the
					// street is cut to 60 characters.
					objRegistro_0150.COD_PAIS	= objNota.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
					objRegistro_0150.CNPJ		= objNota.Destinatario.CNPJ;
					objRegistro_0150.CPF		= objNota.Destinatario.CPF;
					objRegistro_0150.IE			= objNota.Destinatario.IE;
					objRegistro_0150.COD_MUN	= objNota.Destinatario.Endereco.Cidade.Codigo_IBGE;
					objRegistro_0150.SUFRAMA	= objNota.Destinatario.SUFRAMA;
					objRegistro_0150.END_		= CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota.Destinatario.Endereco.Logradouro, 60);
					objRegistro_0150.NUM		= objNota.Destinatario.Endereco.Numero;
					objRegistro_0150.COMPL		= objNota.Destinatario.Endereco.Complemento;
					objRegistro_0150.BAIRRO		= objNota.Destinatario.Endereco.Bairro;
					
					objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
				}


				Convert.ToInt64(objNota.Numero);
				// Header for this note, filled before its items so VL_MERC can be summed over
				// them.
				CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100 objRegistro_C100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100();
	
				if (objNota.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
					objRegistro_C100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.Saida;
				else
					objRegistro_C100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.Entrada;
				objRegistro_C100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.EmissaoPropria;
				objRegistro_C100.COD_PART = sCodigo_Participante;
				// The model is padded by Preencher_Zeros to two characters.
				objRegistro_C100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNota.Serie_Fiscal.Modelo.ID, 2);
				// Printed and any situation other than cancelled are written as regular; cancelled
				// notes as cancelled.
				if (objNota.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
					objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Emitido_Escrit;
				else if (objNota.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
					objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Cancelado;
				else
					objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Emitido_Escrit;
				objRegistro_C100.SER = objNota.Serie_Fiscal.Serie;
				// The note number is converted to a 32-bit integer, so a value above 2147483647 or
				// a non-numeric number throws.
				objRegistro_C100.NUM_DOC = Convert.ToInt32(objNota.Numero);
				objRegistro_C100.CHV_NFE = objNota.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
				objRegistro_C100.DT_DOC = objNota.Data_Emissao;
				// A missing exit date (DateTime.MinValue) falls back to the issue date.
				if (objNota.Data_Saida != DateTime.MinValue)
					objRegistro_C100.DT_E_S = objNota.Data_Saida;
				else
					objRegistro_C100.DT_E_S = objNota.Data_Emissao;
				objRegistro_C100.VL_DOC = objNota.Total_Nota;
				objRegistro_C100.IND_PGTO = (CALTARIX.SPED.Std.Util.eIND_PGTO)objNota.Pegar_Indicador_Forma_Pagamento();
				objRegistro_C100.VL_DESC = objNota.Total_Desconto;
				// VL_MERC starts at zero and is rebuilt in the item loop.
				objRegistro_C100.VL_ABAT_NT = 0.00m;
				objRegistro_C100.VL_MERC = 0.00m;
				// A freight type equal to zero is taken as contracted by the issuer; unknown
				// values fall back to no freight charge.
				if (objNota.Tipo_Frete == 0)
					objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Contratacao_Pelo_Emitente;
				else if (objNota.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
					objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Contratacao_Pelo_Destinatario;
				else if (objNota.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
					objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Contratacao_Por_Terceiros;
				else if (objNota.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
					objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Sem_Cobranca_De_Frete;
				else
					objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Sem_Cobranca_De_Frete;
				objRegistro_C100.VL_FRT = objNota.Total_Frete;
				objRegistro_C100.VL_SEG = objNota.Total_Seguro;
				objRegistro_C100.VL_OUT_DA = objNota.Total_Despesas_Acessorias;
				objRegistro_C100.VL_BC_ICMS = objNota.ICMS_Valor_Base;
				objRegistro_C100.VL_ICMS = objNota.ICMS_Valor;
				// Exit notes add ICMS and IPI to the debit parameters, all others to the credit
				// parameters; across notes these totals keep growing for the whole call.
				if (objNota.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
				{
					dDebitos_ICMS = dDebitos_ICMS + objNota.ICMS_Valor;
					dDebitos_IPI= dDebitos_IPI + objNota.IPI_Valor;
				}
				else
				{
					dCreditos_ICMS = dCreditos_ICMS + objNota.ICMS_Valor;
					dCreditos_IPI = dCreditos_IPI + objNota.IPI_Valor;
				}
				objRegistro_C100.VL_BC_ICMS_ST = objNota.ICMS_ST_Valor_Base;
				objRegistro_C100.VL_ICMS_ST = objNota.ICMS_ST_Valor;
				objRegistro_C100.VL_IPI = objNota.IPI_Valor;
				objRegistro_C100.VL_PIS = objNota.PIS_Valor;
				objRegistro_C100.VL_COFINS = objNota.COFINS_Valor;
				// PIS and COFINS by substitution are always zero.
				objRegistro_C100.VL_PIS_ST = 0.00m;
				objRegistro_C100.VL_COFINS_ST = 0.00m;

				// One C170 per note item, each adding its value to the header's merchandise total.
				foreach (clsNota_Fiscal_Propria_Item iLinhaItem in objNota.Itens)
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170 objRegistro_C170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170();
					objRegistro_C170.NUM_ITEM = iLinhaItem.Sequencia;
					objRegistro_C170.COD_ITEM = iLinhaItem.Codigo;
					objRegistro_C170.DESCR_COMPL = iLinhaItem.Descricao;
					objRegistro_C170.QTD = iLinhaItem.Quantidade;
					objRegistro_C170.UNID = iLinhaItem.Unidade_Medida.ID;
					objRegistro_C170.VL_ITEM = iLinhaItem.Total_Produto_Servico;
					// The header's merchandise total is the sum of item values, e.g. items of
					// 30.00 and 70.00 give VL_MERC 100.00.
					objRegistro_C100.VL_MERC = objRegistro_C100.VL_MERC + objRegistro_C170.VL_ITEM;
					objRegistro_C170.VL_DESC = iLinhaItem.Desconto_Rateado;
					// The stock movement flag follows whether the item moved stock.
					if (iLinhaItem.Movimentou_Estoque)
						objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.Sim;
					else
						objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.Nao;
					objRegistro_C170.CST_ICMS = iLinhaItem.CST_ICMS_Origem.ID + iLinhaItem.CST_ICMS.ID;	// O primeiro campo (2 dígitos) deve ser obtido na Tabela B.1.5. O segundo campo (2 dígitos) deve ser informado conforme a Tabela B.1.6.
					objRegistro_C170.CFOP = iLinhaItem.CFOPP.ID;
					objRegistro_C170.COD_NAT = iLinhaItem.Tipo_Movimento.Codigo;
					objRegistro_C170.VL_BC_ICMS = iLinhaItem.ICMS_BC_Valor;
					objRegistro_C170.ALIQ_ICMS = iLinhaItem.ICMS_Aliquota;
					objRegistro_C170.VL_ICMS = iLinhaItem.ICMS_Valor;
					objRegistro_C170.VL_BC_ICMS_ST = iLinhaItem.ICMS_ST_BC_Valor;
					objRegistro_C170.ALIQ_ST = iLinhaItem.ICMS_ST_Aliquota;
					objRegistro_C170.VL_ICMS_ST = iLinhaItem.ICMS_ST_Valor;
					objRegistro_C170.IND_APUR = CALTARIX.SPED.Std.Util.eIND_APUR.Mensal;
					// A missing IPI tax situation is written as "01".
					if (iLinhaItem.CST_IPI != null)
						objRegistro_C170.CST_IPI = iLinhaItem.CST_IPI.ID;
					else
						objRegistro_C170.CST_IPI = "01";
					objRegistro_C170.COD_ENQ = "";
					objRegistro_C170.VL_BC_IPI = iLinhaItem.IPI_BC_Valor;
					objRegistro_C170.ALIQ_IPI = iLinhaItem.IPI_Aliquota;
					objRegistro_C170.VL_IPI = iLinhaItem.IPI_Valor;
					objRegistro_C170.CST_PIS = iLinhaItem.CST_PIS.ID;
					objRegistro_C170.VL_BC_PIS = iLinhaItem.PIS_BC_Valor;
					objRegistro_C170.ALIQ_PIS = iLinhaItem.PIS_Aliquota;
					// Quantity-based bases and rates are always zero, since the contribution is by
					// rate only in record 0110.
					objRegistro_C170.QUANT_BC_PIS = 0.00m;
					objRegistro_C170.ALIQ_PIS_QUANT = 0.0000m;
					objRegistro_C170.VL_PIS = iLinhaItem.PIS_Valor;
					objRegistro_C170.CST_COFINS = iLinhaItem.CST_COFINS.ID;
					objRegistro_C170.VL_BC_COFINS = iLinhaItem.COFINS_BC_Valor;
					objRegistro_C170.ALIQ_COFINS = iLinhaItem.COFINS_Aliquota;
					objRegistro_C170.QUANT_BC_COFINS = 0.00m;
					objRegistro_C170.ALIQ_COFINS_QUANT = 0.0000m;
					objRegistro_C170.VL_COFINS = iLinhaItem.COFINS_Valor;
					objRegistro_C170.COD_CTA = iLinhaItem.CFOPP.Codigo_Conta_Contabil;

					// Registers the item in 0200 the first time its code appears; here the NCM is
					// copied without turning an empty value into zeros.
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(iLinhaItem.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
						objRegistro_0200.COD_ITEM = iLinhaItem.Codigo;
						objRegistro_0200.DESCR_ITEM = iLinhaItem.Descricao;
						objRegistro_0200.COD_BARRA = iLinhaItem.Produto.Codigo_GTIN;
						objRegistro_0200.COD_ANT_ITEM = string.Empty;
						objRegistro_0200.UNID_INV = iLinhaItem.Produto.Unidade_Medida.ID;
						objRegistro_0200.TIPO_ITEM = iLinhaItem.Produto.SPED_Tipo_Item.Tipo;
						objRegistro_0200.COD_NCM = iLinhaItem.Produto.NCM;
						objRegistro_0200.EX_IPI = string.Empty;
						objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(iLinhaItem.Produto.NCM, 2);
						objRegistro_0200.COD_LST = string.Empty;
						objRegistro_0200.ALIQ_ICMS = iLinhaItem.Produto.ICMS_Aliquota;
						objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);
						
						if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID))
							objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID, iLinhaItem.Produto.Unidade_Medida.Nome));
					}
					
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0400(iLinhaItem.Tipo_Movimento.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
						objRegistro_0400.COD_NAT = iLinhaItem.Tipo_Movimento.Codigo;
						objRegistro_0400.DESCR_NAT = iLinhaItem.Tipo_Movimento.Natureza_Operacao;
						
						objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
					}

					objRegistro_C100.Registros_C170.Add(objRegistro_C170);
				}
				// Only model "55" notes with observations get a 0450 and a C110.
				if (objNota.Serie_Fiscal.Modelo.ID == "55" && objNota.Observacoes != string.Empty)
				{
					string sCodInf = string.Format("NP{0}", iIPID.ToString());

					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objRegistro_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();	
					objRegistro_0450.COD_INF = sCodInf;
					objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNota.Observacoes.Trim()), 255);
					objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);

					// Increased after each use, so the next qualifying note gets "NP2", then
					// "NP3", within this call.
					iIPID++;

					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110 objRegistro_C110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110();	
					objRegistro_C110.COD_INF = sCodInf;
					objRegistro_C110.TXT_COMPL = string.Empty;
					objRegistro_C100.Registros_C110.Add(objRegistro_C110);
				}
				// Adds the header with its items and information records to block C.
				objSped.Registro_0000.Registro_C001.Registros_C100.Add(objRegistro_C100);
			}
		}

   		/// <summary>
   		/// Builds C010, then C100/C170/C110 for third-party goods notes (models 1, 1B, 4, 55), then
   		/// C500 for utility bills (models 6, 28, 29, 66), adding item credits to the totals passed
   		/// by reference.
   		/// </summary>
   		private static void MontaSped_Bloco_C_Terceiros(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI, ref decimal dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante)
		{
			DataSet objSet;
			StringBuilder objSql = new StringBuilder();
			string sCSTICMS = string.Empty;

			int iPosicao = 0;
			
			OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros", 0, 0);
			
			// Block C establishment record for the branch, flagged as individualized records,
			// added once per call.
			CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C010 objRegistro_C010 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C010();	
			objRegistro_C010.CNPJ = objFilialEspecifica.CNPJ;
			objRegistro_C010.IND_ESCRI = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C010.eIND_ESCRI.Registro_Individualizado;
			objSped.Registro_0000.Registro_C001.Registros_C010.Add(objRegistro_C010);
			
			// Same shape as the block A third-party query, plus the tax1 value column and the
			// credit sums per note.
			objSql = new StringBuilder();
			objSql.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
			objSql.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
			objSql.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
			objSql.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
			objSql.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
			objSql.Append("FROM Fiscal_Document_In ");
			objSql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
			objSql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
			objSql.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
			objSql.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			// Goods notes of models 1, 1B, 4 and 55 only.
			objSql.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55')");
			objSql.AppendFormat("    AND fiin_site = '{0}'", Texto_Sql(objFilialEspecifica.ID));
			objSet = objConexao.Carregar_DataSet(objSql.ToString());
			iPosicao = 0;
			foreach (DataRow iLinha in objSet.Tables[0].Rows)
			{
				OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros (C100, 0150, C170, 0200, C190)", ++iPosicao, objSet.Tables[0].Rows.Count);

				string sCodigo_Participante = string.Empty;
				string sTipo = string.Empty;
				// Empty customer key means the participant is the distributor; the code is "F" or
				// "C" plus the internal code, or the cleaned document when
				// bUsar_CNPJ_Cod_Participante is set.
				if (iLinha["Cust_Pkey"].ToString().Trim() == string.Empty)
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("F{0}", iLinha["dist_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["dist_docu_01"].ToString());
					sTipo = "F";
				}
				else
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("C{0}", iLinha["cust_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["cust_docu_01"].ToString());
					sTipo = "C";
				}
				
				if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante))
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();

					// Cliente
					if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "C")
					{
						clsCliente objCliente = new clsCliente(null, objConexao);
						objCliente.ID = iLinha["Cust_Pkey"].ToString();

						if (objCliente.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objCliente.Razao_Social;
							if (objCliente.Endereco_Comercial.Cidade != null)
							{
								if (objCliente.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objCliente.CNPJ;
							objRegistro_0150.CPF		= objCliente.CPF;
							objRegistro_0150.IE			= objCliente.IE_RG;
							if (objCliente.Endereco_Comercial.Cidade != null)
								objRegistro_0150.COD_MUN	= objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
							else
								objRegistro_0150.COD_MUN	= string.Empty;
							objRegistro_0150.SUFRAMA	= objCliente.SUFRAMA;
							objRegistro_0150.END_		= objCliente.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objCliente.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objCliente.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objCliente.Endereco_Comercial.Bairro;
						}
					}
					// Fornecedor
					else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "F")
					{
						clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
						objFornecedor.ID = iLinha["Dist_Pkey"].ToString();

						if (objFornecedor.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objFornecedor.Razao_Social;
							if (objFornecedor.Endereco_Comercial.Cidade != null)
							{
								if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objFornecedor.CNPJ;
							objRegistro_0150.CPF		= objFornecedor.CPF;
							objRegistro_0150.IE			= objFornecedor.IE_RG;
							if (objFornecedor.Endereco_Comercial.Cidade != null)
								objRegistro_0150.COD_MUN	= objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
							else
								objRegistro_0150.COD_MUN	= string.Empty;
							objRegistro_0150.SUFRAMA	= objFornecedor.SUFRAMA;
							objRegistro_0150.END_		= objFornecedor.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objFornecedor.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objFornecedor.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objFornecedor.Endereco_Comercial.Bairro;
						}
					}
					
					objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
				}
				
				// Loads the full note for its items, payment indicator and complementary
				// information.
				clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
				objNota.Pkey = iLinha["fiin_pkey"].ToString();
				objNota.Carregar();
				
				CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100 objRegistro_C100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100();
				// Third-party goods notes are always entries, issued by third parties, in regular
				// situation.
				objRegistro_C100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.Entrada;
				objRegistro_C100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.Terceiros;
				objRegistro_C100.COD_PART = sCodigo_Participante;
				// The model code from the row is padded by Preencher_Zeros to two characters.
				objRegistro_C100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(iLinha["fiin_fimo_fkey"].ToString(), 2);
				objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Emitido_Escrit;
				objRegistro_C100.SER = iLinha["fiin_type"].ToString();
				// Last nine characters of the code, digits only, converted to an integer, e.g.
				// "000001234" gives 1234.
				objRegistro_C100.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(iLinha["fiin_code"].ToString(), 9)));
				// The access key keeps only the characters kept by Pegar_Alfanumericos, removing
				// any separators.
				objRegistro_C100.CHV_NFE = CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(iLinha["fiin_nfe_chave_acesso"].ToString());
				objRegistro_C100.DT_DOC = Convert.ToDateTime(iLinha["fiin_date"]);
				objRegistro_C100.DT_E_S = Convert.ToDateTime(iLinha["fiin_in___date"]);
				objRegistro_C100.VL_DOC = Convert.ToDecimal(iLinha["fiin_valu"]);
				// "Outros" is mapped by name, the rest by integer value.
				if (objNota.Pegar_Indicador_Forma_Pagamento() == clsNota_Fiscal_Terceiros.eNFe_IndPag.Outros)
					objRegistro_C100.IND_PGTO = CALTARIX.SPED.Std.Util.eIND_PGTO.Outros;
				else
					objRegistro_C100.IND_PGTO = (CALTARIX.SPED.Std.Util.eIND_PGTO)System.Convert.ToInt32(objNota.Pegar_Indicador_Forma_Pagamento());
				objRegistro_C100.VL_DESC = Convert.ToDecimal(iLinha["fiin_disc_valu"]);
				objRegistro_C100.VL_ABAT_NT = 0.00m;
				// Freight is always reported as contracted by third parties.
				objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Contratacao_Por_Terceiros;
				// Freight value is written only when it is embedded in the note; otherwise zero.
				if (Convert.ToBoolean(iLinha["fiin_frete_embutido"]))
					objRegistro_C100.VL_FRT = Convert.ToDecimal(iLinha["fiin_tran_valu"]);
				else
					objRegistro_C100.VL_FRT = 0.00m;
				objRegistro_C100.VL_SEG = Convert.ToDecimal(iLinha["fiin_insu_valu"]);
				objRegistro_C100.VL_OUT_DA = Convert.ToDecimal(iLinha["fiin_disp_valu"]);
				// ICMS, IPI, PIS and COFINS come from the per-note credit sums, not from the
				// note's own tax totals.
				objRegistro_C100.VL_BC_ICMS = Convert.ToDecimal(iLinha["Credito_ICMS_Base"]);
				objRegistro_C100.VL_ICMS = Convert.ToDecimal(iLinha["Credito_ICMS"]);
				objRegistro_C100.VL_BC_ICMS_ST = Convert.ToDecimal(iLinha["fiin_tax4_basi"]);
				objRegistro_C100.VL_ICMS_ST = Convert.ToDecimal(iLinha["fiin_tax4_valu"]);
				objRegistro_C100.VL_IPI = Convert.ToDecimal(iLinha["Credito_IPI"]);
				objRegistro_C100.VL_PIS = Convert.ToDecimal(iLinha["Credito_PIS"]);
				objRegistro_C100.VL_COFINS = Convert.ToDecimal(iLinha["Credito_COFINS"]);
				objRegistro_C100.VL_PIS_ST = 0.00m;
				objRegistro_C100.VL_COFINS_ST = 0.00m;
				// Starts at zero and is summed from the item values below.
				objRegistro_C100.VL_MERC = 0.00m;

				foreach (clsNota_Fiscal_Terceiros_Item iLinhaItem in objNota.Itens_Nota)
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170 objRegistro_C170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170();
					objRegistro_C170.NUM_ITEM = iLinhaItem.Sequencia;
					objRegistro_C170.COD_ITEM = iLinhaItem.Codigo;

					objRegistro_C170.DESCR_COMPL = iLinhaItem.Descricao;
					objRegistro_C170.QTD = iLinhaItem.Quantidade;
					objRegistro_C170.UNID = iLinhaItem.Unidade_Medida.ID;

					// When the item has IPI but no IPI credit, the IPI is folded into the item
					// value: a product total of 100.00 with IPI 10.00 and no credit gives 110.00.
					if (iLinhaItem.IPI_Valor > 0.00m && iLinhaItem.IPI_CREDITO_Valor == 0.00m)
						objRegistro_C170.VL_ITEM = iLinhaItem.Total_Produto + iLinhaItem.IPI_Valor;
					else
						objRegistro_C170.VL_ITEM = iLinhaItem.Total_Produto;

					objRegistro_C100.VL_MERC = objRegistro_C100.VL_MERC + objRegistro_C170.VL_ITEM;
					objRegistro_C170.VL_DESC = iLinhaItem.Desconto_Rateado;
					if (iLinhaItem.Movimentou_Estoque)
						objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.Sim;
					else
						objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.Nao;
					// Reset per item so a missing origin or tax situation cannot carry over from
					// the previous item.
					sCSTICMS = string.Empty;
					if (iLinhaItem.CST_ICMS_Origem != null)
						sCSTICMS = iLinhaItem.CST_ICMS_Origem.ID; // O primeiro campo (2 dígitos) deve ser obtido na Tabela B.1.5. 
					if (iLinhaItem.CST_ICMS != null)
						sCSTICMS = sCSTICMS + iLinhaItem.CST_ICMS.ID;	// O segundo campo (2 dígitos) deve ser informado conforme a Tabela B.1.6.
					objRegistro_C170.CST_ICMS = sCSTICMS;
					objRegistro_C170.CFOP = iLinhaItem.CFOPP.ID;
					objRegistro_C170.COD_NAT = iLinhaItem.TipoMovimento.Codigo;
					objRegistro_C170.VL_BC_ICMS = iLinhaItem.ICMS_CREDITO_BC;
					objRegistro_C170.ALIQ_ICMS = iLinhaItem.ICMS_CREDITO_Aliquota;
					objRegistro_C170.VL_ICMS = iLinhaItem.ICMS_CREDITO_Valor;

					// Every item adds its ICMS and IPI credit to the credit totals, whatever the
					// note's movement type.
					dCreditos_ICMS = dCreditos_ICMS + iLinhaItem.ICMS_CREDITO_Valor;
					dCreditos_IPI = dCreditos_IPI + iLinhaItem.IPI_CREDITO_Valor;

					objRegistro_C170.VL_BC_ICMS_ST = iLinhaItem.ICMS_BC_ST;
					objRegistro_C170.ALIQ_ST = iLinhaItem.ICMS_Aliquota_ST;
					objRegistro_C170.VL_ICMS_ST = iLinhaItem.ICMS_Valor_ST;
					objRegistro_C170.IND_APUR = CALTARIX.SPED.Std.Util.eIND_APUR.Mensal;
					// A missing IPI tax situation is written empty here.
					if (iLinhaItem.CST_IPI != null)
						objRegistro_C170.CST_IPI = iLinhaItem.CST_IPI.ID;
					else
						objRegistro_C170.CST_IPI = string.Empty;
					objRegistro_C170.COD_ENQ = "";
					objRegistro_C170.VL_BC_IPI = iLinhaItem.IPI_CREDITO_BC;
					objRegistro_C170.ALIQ_IPI = iLinhaItem.IPI_CREDITO_Aliquota;
					objRegistro_C170.VL_IPI = iLinhaItem.IPI_CREDITO_Valor;
					objRegistro_C170.CST_PIS = iLinhaItem.CST_PIS.ID;
					objRegistro_C170.VL_BC_PIS = iLinhaItem.PIS_CREDITO_BC;
					objRegistro_C170.ALIQ_PIS = iLinhaItem.PIS_Aliquota;
					objRegistro_C170.QUANT_BC_PIS = 0.00m;
					objRegistro_C170.ALIQ_PIS_QUANT = 0.0000m;
					objRegistro_C170.VL_PIS = iLinhaItem.PIS_CREDITO_Valor;
					objRegistro_C170.CST_COFINS = iLinhaItem.CST_COFINS.ID;
					objRegistro_C170.VL_BC_COFINS = iLinhaItem.COFINS_CREDITO_BC;
					objRegistro_C170.ALIQ_COFINS = iLinhaItem.COFINS_Aliquota;
					objRegistro_C170.QUANT_BC_COFINS = 0.00m;
					objRegistro_C170.ALIQ_COFINS_QUANT = 0.0000m;
					objRegistro_C170.VL_COFINS = iLinhaItem.COFINS_CREDITO_Valor;
					objRegistro_C170.COD_CTA = iLinhaItem.CFOPP.Codigo_Conta_Contabil;

					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(iLinhaItem.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
						objRegistro_0200.COD_ITEM = iLinhaItem.Codigo;
						objRegistro_0200.DESCR_ITEM = iLinhaItem.Descricao;
						objRegistro_0200.COD_BARRA = iLinhaItem.Produto.Codigo_GTIN;
						objRegistro_0200.COD_ANT_ITEM = string.Empty;
						objRegistro_0200.UNID_INV = iLinhaItem.Produto.Unidade_Medida.ID;
						objRegistro_0200.TIPO_ITEM = iLinhaItem.Produto.SPED_Tipo_Item.Tipo;
						// An empty NCM is written as eight zeros.
						if (iLinhaItem.Produto.NCM == "")
							objRegistro_0200.COD_NCM = "00000000";
						else
							objRegistro_0200.COD_NCM = iLinhaItem.Produto.NCM;
						objRegistro_0200.EX_IPI = string.Empty;
						objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(iLinhaItem.Produto.NCM, 2);
						objRegistro_0200.COD_LST = string.Empty;
						objRegistro_0200.ALIQ_ICMS = iLinhaItem.Produto.ICMS_Aliquota;
						objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);
						
						if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID))
							objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(iLinhaItem.Produto.Unidade_Medida.ID, iLinhaItem.Produto.Unidade_Medida.Nome));
					}
					
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0400(iLinhaItem.TipoMovimento.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
						objRegistro_0400.COD_NAT = iLinhaItem.TipoMovimento.Codigo;
						objRegistro_0400.DESCR_NAT = iLinhaItem.TipoMovimento.Natureza_Operacao;
						
						objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
					}
					
					objRegistro_C100.Registros_C170.Add(objRegistro_C170);
				}
				
				// Each complementary information gives a C110; its 0450 is registered only once
				// per code.
				foreach (clsNota_Fiscal_Terceiros_Info_Complementar objInformacao in objNota.Informacoes_Complementares)
				{
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0450(objInformacao.Informacao_Complementar_Documento_Fiscal.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objInfo_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();	
						objInfo_0450.COD_INF = objInformacao.Informacao_Complementar_Documento_Fiscal.Codigo;
						objInfo_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objInformacao.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
						objSped.Registro_0000.Registro_0001.Registros_0450.Add(objInfo_0450);
					}
					
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110 objRegistro_C110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110();	
					objRegistro_C110.COD_INF = objInformacao.Informacao_Complementar_Documento_Fiscal.Codigo;
					objRegistro_C110.TXT_COMPL = objInformacao.Descricao_Complementar;
					objRegistro_C100.Registros_C110.Add(objRegistro_C110);
				}
				// Adds the header with items and information records to block C.
				objSped.Registro_0000.Registro_C001.Registros_C100.Add(objRegistro_C100);
			}
			// Releases the goods result set before the utility-bill query reuses objSet.
			objSet.Dispose();
			objSet = null;

			// Second phase: utility bills are read with their own query and turned into C500
			// records.
			OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", 0, 0);
			objSql = new StringBuilder();
			objSql.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
			objSql.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
			objSql.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
			objSql.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
			objSql.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
			objSql.Append("    fiin_sccee_id, fiin_sccgs_id, fiin_sctpl_id, fiin_scgrt_id, fiin_sccag_id, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS ");
			objSql.Append("FROM Fiscal_Document_In ");
			objSql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
			objSql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
			objSql.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
			objSql.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			// Utility bill models 6, 28, 29 and 66 only.
			objSql.Append("    AND fiin_fimo_fkey IN ('6', '28', '29','66')");
			objSql.AppendFormat("    AND fiin_site = '{0}'", Texto_Sql(objFilialEspecifica.ID));
			objSet = objConexao.Carregar_DataSet(objSql.ToString());
			iPosicao = 0;
			foreach (DataRow iLinha in objSet.Tables[0].Rows)
			{
				OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", ++iPosicao, objSet.Tables[0].Rows.Count);

				string sCodigo_Participante = string.Empty;
				string sTipo = string.Empty;
				if (iLinha["Cust_Pkey"].ToString().Trim() == string.Empty)
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("F{0}", iLinha["dist_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["dist_docu_01"].ToString());
					sTipo = "F";
				}
				else
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("C{0}", iLinha["cust_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["cust_docu_01"].ToString());
					sTipo = "C";
				}
				
				if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante))
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();

					// Cliente
					if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "C")
					{
						clsCliente objCliente = new clsCliente(null, objConexao);
						objCliente.ID = iLinha["Cust_Pkey"].ToString();

						if (objCliente.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objCliente.Razao_Social;
							if (objCliente.Endereco_Comercial.Cidade != null)
							{
								if (objCliente.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objCliente.CNPJ;
							objRegistro_0150.CPF		= objCliente.CPF;
							objRegistro_0150.IE			= objCliente.IE_RG;
							if (objCliente.Endereco_Comercial.Cidade != null)
								objRegistro_0150.COD_MUN	= objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
							else
								objRegistro_0150.COD_MUN	= string.Empty;
							objRegistro_0150.SUFRAMA	= objCliente.SUFRAMA;
							objRegistro_0150.END_		= objCliente.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objCliente.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objCliente.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objCliente.Endereco_Comercial.Bairro;
						}
					}
					// Fornecedor
					else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "F")
					{
						clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
						objFornecedor.ID = iLinha["Dist_Pkey"].ToString();

						if (objFornecedor.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objFornecedor.Razao_Social;
							if (objFornecedor.Endereco_Comercial.Cidade != null)
							{
								if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objFornecedor.CNPJ;
							objRegistro_0150.CPF		= objFornecedor.CPF;
							objRegistro_0150.IE			= objFornecedor.IE_RG;
							if (objFornecedor.Endereco_Comercial.Cidade != null)
								objRegistro_0150.COD_MUN	= objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
							else
								objRegistro_0150.COD_MUN	= string.Empty;
							objRegistro_0150.SUFRAMA	= objFornecedor.SUFRAMA;
							objRegistro_0150.END_		= objFornecedor.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objFornecedor.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objFornecedor.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objFornecedor.Endereco_Comercial.Bairro;
						}
					}
					
					objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
				}
				
				clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
				objNota.Pkey = iLinha["fiin_pkey"].ToString();
				objNota.Carregar();

				// One C500 per bill, filled from the query row and the participant code.
				CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C500 objRegistro_C500 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C500();
				objRegistro_C500.COD_PART = sCodigo_Participante;
				// Model padded by Preencher_Zeros to two characters.
				objRegistro_C500.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(iLinha["fiin_fimo_fkey"].ToString(), 2);
				objRegistro_C500.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Emitido_Escrit;
				objRegistro_C500.SER = iLinha["fiin_type"].ToString();
				objRegistro_C500.SUB = string.Empty;
				objRegistro_C500.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(iLinha["fiin_code"].ToString(), 9)));
  				objRegistro_C500.DT_DOC = Convert.ToDateTime(iLinha["fiin_date"]);
				objRegistro_C500.DT_ENT = Convert.ToDateTime(iLinha["fiin_in___date"]);
				objRegistro_C500.VL_DOC = Convert.ToDecimal(iLinha["fiin_valu"]);
				objRegistro_C500.VL_ICMS = Convert.ToDecimal(iLinha["Credito_ICMS"]);
				// No information code is attached to C500.
				objRegistro_C500.COD_INF = string.Empty;
				objRegistro_C500.VL_PIS = Convert.ToDecimal(iLinha["Credito_PIS"]);
				objRegistro_C500.VL_COFINS = Convert.ToDecimal(iLinha["Credito_COFINS"]);
				// The access key keeps only the characters kept by Pegar_Alfanumericos.
				objRegistro_C500.CHV_DOCe = CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(iLinha["fiin_nfe_chave_acesso"].ToString());

				objSql = new StringBuilder();
				objSql.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_icms_credito_aliquota,");
				objSql.Append("   SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
				objSql.Append("   SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
				objSql.Append("   SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
				objSql.Append("   SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
				objSql.Append("   SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
				objSql.Append("   0 AS ICMS_Reducao_Valor,");
				objSql.Append("   SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
				objSql.Append("FROM Fiscal_Document_In_Item ");
				objSql.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", Texto_Sql(iLinha["fiin_pkey"].ToString()));
				objSql.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_icms_credito_aliquota");

				// Added to block C without item-level records.
				objSped.Registro_0000.Registro_C001.Registros_C500.Add(objRegistro_C500);
			}
			objSet.Dispose();
			objSet = null;
		}

   		private static void MontaSped_Bloco_D_Proprias(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			StringBuilder objSql = new StringBuilder();

			return;
		}
   		
   		/// <summary>
   		/// Builds D010 and one D100 per third-party transport document of the branch, registering
   		/// participants and information records in block 0.
   		/// </summary>
   		private static void MontaSped_Bloco_D_Terceiros(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			DataSet objSet;
			StringBuilder objSql = new StringBuilder();

			int iPosicao = 0;

			OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros", 0, 0);

			// Block D establishment record with the branch CNPJ, added once per call.
			CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D010 objRegistro_D010 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D010();	
			objRegistro_D010.CNPJ = objFilialEspecifica.CNPJ;
			objSped.Registro_0000.Registro_D001.Registros_D010.Add(objRegistro_D010);

			objSql = new StringBuilder();
			objSql.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
			objSql.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
			objSql.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
			objSql.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi,fiin_tax3_valu, fiin_tax4_basi, ");
			objSql.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
			objSql.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
			objSql.Append("FROM Fiscal_Document_In ");
			objSql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
			objSql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
			objSql.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
			objSql.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
			// Transport document models only; the same credit sums per note are read as in the
			// other third-party queries.
			objSql.Append("    AND fiin_fimo_fkey IN ('7','8','8B','9','10','11','26','27','57','63','67')");
			objSql.AppendFormat("    AND fiin_site = '{0}'", Texto_Sql(objFilialEspecifica.ID));
			objSet = objConexao.Carregar_DataSet(objSql.ToString());
			iPosicao = 0;
			foreach (DataRow iLinha in objSet.Tables[0].Rows)
			{
				OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (C100, 0150, A170, 0200)", ++iPosicao, objSet.Tables[0].Rows.Count);

				string sCodigo_Participante = string.Empty;
				string sTipo = string.Empty;
				if (iLinha["Cust_Pkey"].ToString().Trim() == string.Empty)
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("F{0}", iLinha["dist_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["dist_docu_01"].ToString());
					sTipo = "F";
				}
				else
				{
					if (!bUsar_CNPJ_Cod_Participante)
						sCodigo_Participante = string.Format("C{0}", iLinha["cust_code"].ToString());
					else
						sCodigo_Participante = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(iLinha["cust_docu_01"].ToString());
					sTipo = "C";
				}
				
				if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCodigo_Participante))
				{
					CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();

					// Cliente
					if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "C")
					{
						clsCliente objCliente = new clsCliente(null, objConexao);
						objCliente.ID = iLinha["Cust_Pkey"].ToString();

						if (objCliente.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objCliente.Razao_Social;
							if (objCliente.Endereco_Comercial.Cidade != null)
							{
								if (objCliente.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objCliente.CNPJ;
							objRegistro_0150.CPF		= objCliente.CPF;
							objRegistro_0150.IE			= objCliente.IE_RG;
							if (objCliente.Endereco_Comercial.Cidade != null)
								objRegistro_0150.COD_MUN	= objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
							else
								objRegistro_0150.COD_MUN	= string.Empty;
							objRegistro_0150.SUFRAMA	= objCliente.SUFRAMA;
							objRegistro_0150.END_		= objCliente.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objCliente.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objCliente.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objCliente.Endereco_Comercial.Bairro;
						}
					}
					// Fornecedor
					else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTipo, 1) == "F")
					{
						clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
						objFornecedor.ID = iLinha["Dist_Pkey"].ToString();

						if (objFornecedor.Carregar())
						{
							objRegistro_0150.COD_PART = sCodigo_Participante;
							objRegistro_0150.NOME	= objFornecedor.Razao_Social;
							if (objFornecedor.Endereco_Comercial.Cidade != null)
							{
								if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
									objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
								else
									objRegistro_0150.COD_PAIS = string.Empty;
							}
							else
								objRegistro_0150.COD_PAIS = string.Empty;
							objRegistro_0150.CNPJ		= objFornecedor.CNPJ;
							objRegistro_0150.CPF		= objFornecedor.CPF;
							objRegistro_0150.IE			= objFornecedor.IE_RG;
							// A supplier whose commercial address has no city throws here; the
							// exception is swallowed and COD_MUN keeps its default.
							try
							{
								objRegistro_0150.COD_MUN	= objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
							}
							catch (Exception iErro)
							{}
							objRegistro_0150.SUFRAMA	= objFornecedor.SUFRAMA;
							objRegistro_0150.END_		= objFornecedor.Endereco_Comercial.Logradouro;
							objRegistro_0150.NUM		= objFornecedor.Endereco_Comercial.Numero;
							objRegistro_0150.COMPL		= objFornecedor.Endereco_Comercial.Complemento;
							objRegistro_0150.BAIRRO		= objFornecedor.Endereco_Comercial.Bairro;
						}
					}
					
					objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
				}
				
				clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null, objConexao);
				objNota.Pkey = iLinha["fiin_pkey"].ToString();
				objNota.Carregar();
				
				// Transport documents are always written as entries by third parties in regular
				// situation.
				CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D100 objRegistro_D100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D100();
				objRegistro_D100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.Entrada;
				objRegistro_D100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.Terceiros;
				objRegistro_D100.COD_PART = sCodigo_Participante;
				objRegistro_D100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Emitido_Escrit;
				objRegistro_D100.SER = iLinha["fiin_type"].ToString();
				objRegistro_D100.SUB = "";
				// Model padded by Preencher_Zeros to two characters.
				objRegistro_D100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(iLinha["fiin_fimo_fkey"].ToString(), 2);
				// Last nine characters of the code, digits only, through Int32 to drop leading
				// zeros and then back to text.
				objRegistro_D100.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(iLinha["fiin_code"].ToString(), 9))).ToString();
				objRegistro_D100.CHV_CTE = CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(iLinha["fiin_nfe_chave_acesso"].ToString()).ToString();
				objRegistro_D100.DT_DOC = Convert.ToDateTime(iLinha["fiin_date"]);
				objRegistro_D100.DT_A_P = Convert.ToDateTime(iLinha["fiin_in___date"]);
				objRegistro_D100.VL_DOC = Convert.ToDecimal(iLinha["fiin_valu"]);
				objRegistro_D100.VL_DESC = Convert.ToDecimal(iLinha["fiin_disc_valu"]);
				// Freight is always reported as not charged.
				objRegistro_D100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Sem_Cobranca_De_Frete;
				// Service value is the full document value; the not-taxed value is zero.
				objRegistro_D100.VL_SERV = Convert.ToDecimal(iLinha["fiin_valu"]);
				objRegistro_D100.VL_BC_ICMS = Convert.ToDecimal(iLinha["Credito_ICMS_Base"]);
				objRegistro_D100.VL_ICMS = Convert.ToDecimal(iLinha["Credito_ICMS"]);
				objRegistro_D100.VL_NT = 0.00m;
				objRegistro_D100.COD_CTA = "";

				// D100 holds a single information code, so with several informations the last one
				// wins: codes "A" then "B" leave COD_INF "B"; every code still gets its 0450.
				foreach (clsNota_Fiscal_Terceiros_Info_Complementar objInformacao in objNota.Informacoes_Complementares)
				{
					if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0450(objInformacao.Informacao_Complementar_Documento_Fiscal.Codigo))
					{
						CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objInfo_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();	
						objInfo_0450.COD_INF = objInformacao.Informacao_Complementar_Documento_Fiscal.Codigo;
						objInfo_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objInformacao.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
						objSped.Registro_0000.Registro_0001.Registros_0450.Add(objInfo_0450);
					}
					objRegistro_D100.COD_INF = objInformacao.Informacao_Complementar_Documento_Fiscal.Codigo;
				}
				// Adds the transport header to block D.
				objSped.Registro_0000.Registro_D001.Registros_D100.Add(objRegistro_D100);
			}

			objSet.Dispose();
			objSet = null;
		}
   		
   		private static void MontaSped_Bloco_F(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			StringBuilder objSql = new StringBuilder();
		}

   		private static void MontaSped_Bloco_M(ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
		{
			StringBuilder objSql = new StringBuilder();
		}
		#endregion
   	}
}
