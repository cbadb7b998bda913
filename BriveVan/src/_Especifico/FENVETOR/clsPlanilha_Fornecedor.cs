/*
 * Imports a supplier product spreadsheet into the FENVETOR_Produtos_Guia data, one row at a time.
 * Importar_Planilha reads the sheet through OLE DB into a DataSet and drops its header row. It can
 * clear the distributor's existing entries first. Each row's text, numbers and percentages are
 * then normalized, the designer is checked, and product type and line are resolved by name. A
 * delete procedure and an insert procedure then run inside a per-row transaction. Failures come
 * back as a returned Exception, not a thrown one, and the busy indicator started by
 * Trabalho.Iniciar is released with Descansar before each return.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Objetos;
using Funcoes = CALTARIX.Funcoes;


namespace BriveVan._Especifico.FENVETOR
{
	internal class clsPlanilha_Fornecedor
	{
		/// <summary>
		/// Returns null on success, when the user chooses to stop, or when the sheet cannot be
		/// opened (that error is already reported through Processar_Erro). Otherwise it returns an
		/// Exception naming the progress row. Rows committed before a failure stay in the database.
		/// </summary>
		public static Exception Importar_Planilha(string sCaminho_Arquivo, bool bDeletar_Registro)
		{
			GlobalUtil.Trabalho.Iniciar(true);

			DataSet oDataSet = new DataSet();
			string sCaminhoExcel;
			ConexaoSqlClient oConexao;

			try
			{
				// HDR=NO makes the first sheet row come back as data with positional column names,
				// which is why the header row is removed later and every cell is read by index.
				sCaminhoExcel = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sCaminho_Arquivo + ";Extended Properties=\"Excel 12.0 Xml;HDR=NO;\"";
				OleDbDataAdapter oLedDB = new OleDbDataAdapter("SELECT * FROM [Plan1$]", sCaminhoExcel);
				// Fill puts the sheet into a single table, reached below as Tables[0].
				oLedDB.Fill(oDataSet);
			}
			catch (Exception ee)
			{
				// Descansar ends the busy state opened by Trabalho.Iniciar; every exit path has to
				// call it.
				GlobalUtil.Trabalho.Descansar();
				GlobalUtil.Erros.Processar_Erro(ee, "Erro durante tentativa de abrir a planilha.");
				return null;
			}

			// Set to null so the finally block can tell whether a connection was ever created.
			oConexao = null;

			try
			{
				oConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				// Removes the spreadsheet's header row.
				oDataSet.Tables[0].Rows.RemoveAt(0);
				GlobalUtil.Trabalho.Progresso.Iniciar(oDataSet.Tables[0].Rows.Count);

				// The distributor code of the first data row is used for the whole sheet. With
				// only one data row, nothing is deleted.
				if (bDeletar_Registro && (oDataSet.Tables[0].Rows.Count > 1))
				{
					string sCodigo = oDataSet.Tables[0].Rows[0][0].ToString();
					// Builds the key in the same "01" plus Preencher_Zeros form the loop builds
					// for each row, so the delete matches the keys that get inserted.
					sCodigo = "01" + Funcoes.Texto.Preencher_Zeros(sCodigo, 6);
					oConexao.Executar_Sql("DELETE FROM FENVETOR_Produtos_Guia WHERE fenvetor_progu_dist_fkey = '" + sCodigo.Replace("'", "''") + "'");
				}

				try
				{
					DataRow oDataRow;
					for (int iContador = 0; iContador < oDataSet.Tables[0].Rows.Count; iContador++)
					{
						GlobalUtil.Trabalho.Progresso.Incrementar();
						// Progresso_Atual is read after Incrementar, so the first row is reported
						// as 1.
						GlobalUtil.Trabalho.Atualizar_Aviso(string.Format("Processando registro {0} de {1}, aguarde.", GlobalUtil.Trabalho.Progresso.Progresso_Atual, oDataSet.Tables[0].Rows.Count), true);
						oDataRow = oDataSet.Tables[0].Rows[iContador];

						//Dimensão Distribuidora
						string sDistribuidora = oDataRow[0].ToString();

						// Rows with a blank distributor are skipped, but they have already
						// advanced the progress counter.
						if (string.IsNullOrWhiteSpace(sDistribuidora))
						{
							continue;
						}

						sDistribuidora = "01" + Funcoes.Texto.Preencher_Zeros(sDistribuidora, 6);
						//Dimensão Tipo de produto
						string sCodigoTipoProduto = oDataRow[2].ToString();

						//Dimensão Nome do produto
						string sNomeProduto = oDataRow[3].ToString();

						//Dimensão Acabamento fixo
						string sAcabamentoFixo = oDataRow[4].ToString();

						//Dimensão Acabamento variavel
						string sAcabamentoVariavel = oDataRow[5].ToString();

						//Dimensão Revestimanto fixo
						string sRevestimentoFixo = oDataRow[6].ToString();

						//Dimensão Revestimanto variavel
						string sRevestimentoVariavel = oDataRow[7].ToString();

						//Dimensão Altura
						decimal dAltura = Acertar_Decimais(oDataRow[8].ToString());

						//Dimensão Largura
						decimal dLargura = Acertar_Decimais(oDataRow[9].ToString());

						//Dimensão Profundidade
						decimal dProfundidade = Acertar_Decimais(oDataRow[10].ToString());

						//Dimensão Nome do designer
						string sDesigner = oDataRow[11]?.ToString();

						if (!string.IsNullOrWhiteSpace(sDesigner))
						{
							sDesigner = NormalizarTexto(sDesigner);
						}

						if (!string.IsNullOrWhiteSpace(sDesigner))
						{
							// The designer must already exist in FENVETOR_Designer. Quotes are
							// doubled because the name is concatenated into the SQL text.
							string sQuery = "SELECT artdes_nome FROM FENVETOR_Designer WHERE artdes_nome = '" + sDesigner.Replace("'", "''") + "'";

							// An empty field result means the designer is not registered.
							if (string.IsNullOrEmpty(oConexao.Pegar_Campo(sQuery, oConexao).ToString()))
							{
								GlobalUtil.Trabalho.Descansar();
								// Caught by the outer catch below, which returns it with the row
								// number and stack trace and ends the whole import.
								throw new Exception("Designer " + sDesigner + " não autorizado");
							}
						}

						//Dimensão Informações adicionais
						string sInformacoesAdicionais = oDataRow[12].ToString();

						//Informações Referencia do fornecedor
						string sReferenciaFornecedor = oDataRow[13].ToString();

						//Informações Linha de produto
						string sCodigoLinhaProduto = oDataRow[14].ToString();

						//Dimensão Custo
						string sCusto = oDataRow[15].ToString();

						// Blank cost becomes "0". Otherwise the currency sign is stripped, so "R$
						// 12,50" becomes "12,50".
						if (string.IsNullOrWhiteSpace(sCusto))
						{
							sCusto = "0";
						}
						else
						{
							sCusto = sCusto.Replace("R$", string.Empty).Trim();
						}
						
						//Informações Unidade
						string sUnidade = oDataRow[16].ToString();

						//Informações Prazo
						string sPrazo = CALTARIX.Funcoes.Texto.Pegar_Numeros(oDataRow[17].ToString());

						// When no digits are found in the term cell, it defaults to 0.
						if (string.IsNullOrWhiteSpace(sPrazo))
						{
							sPrazo = "0";
						}

						//Preenher Markup
						string sMarkup = oDataRow[18].ToString();

						if (string.IsNullOrWhiteSpace(sMarkup))
						{
							sMarkup = "0";
						}

						//Dimensão % de DESCONTO FIXO
						string sPercDesconto = oDataRow[19].ToString();

						if (string.IsNullOrWhiteSpace(sPercDesconto))
						{
							sPercDesconto = "0";
						}

						// "15%" becomes "15". A blank cell has already been turned into "0".
						sPercDesconto = sPercDesconto.Replace("%", string.Empty);

						//Dimensão % de IPI
						string sPercIPI = oDataRow[20].ToString();

						if (string.IsNullOrWhiteSpace(sPercIPI))
						{
							sPercIPI = "0";
						}

						sPercIPI = sPercIPI.Replace("%", string.Empty);

						string sLinkImagem = string.Empty;

						//null exception
						try
						{
							// Sheets with fewer than 22 columns make this index throw; the link
							// then stays empty.
							sLinkImagem = oDataRow[21].ToString();
						}

						catch { }

						//Pegar tipo de produto
						clsTipo_Produto oTipoProduto = new clsTipo_Produto(GlobalUtil.Sessao.Sessao_Atual, oConexao);

						if (string.IsNullOrWhiteSpace(sCodigoTipoProduto))
						{
							// A blank type name becomes this placeholder, so the lookup by name
							// still runs and can match a type registered under that text.
							sCodigoTipoProduto = "[VAZIO - NÃO PREENCHIDO]";
						}
						
						oTipoProduto.Nome = sCodigoTipoProduto;
						oTipoProduto.Carregar_Por_Nome();

						if (!oTipoProduto.Carregado)
						{
							GlobalUtil.Trabalho.Descansar();

							// Yes stops the import and returns null (Descansar was already
							// called). No skips this row.
							if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("O tipo de produto " + sCodigoTipoProduto + " não foi localizado. Deseja interromper a importação?") == GlobalUtil.Mensagem.WindowsDialogResult.Yes)
							{
								return null;
							}

							// Progress is started again for the remaining rows, since Descansar
							// ended the busy state before the dialog.
							GlobalUtil.Trabalho.Progresso.Iniciar(oDataSet.Tables[0].Rows.Count);
							continue;
						}

						//Linha de produto
						sCodigoTipoProduto = oTipoProduto.ID;
						clsLinha_Produto oLinhaProduto = new clsLinha_Produto(GlobalUtil.Sessao.Sessao_Atual,
							oConexao);
						if (string.IsNullOrWhiteSpace(sCodigoLinhaProduto))
						{
							sCodigoLinhaProduto = "[VAZIO - NÃO PREENCHIDO]";
						}

						oLinhaProduto.Nome = sCodigoLinhaProduto;
						oLinhaProduto.Carregar_Por_Nome();

						if (!oLinhaProduto.Carregado)
						{
							// Here the answers are reversed in the code: anything but Yes skips
							// the row, while Yes releases the busy state and stops the import.
							if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("A linha de produto " +
							    sCodigoLinhaProduto + " não foi localizado. Deseja interromper a importação?") !=
							    GlobalUtil.Mensagem.WindowsDialogResult.Yes)
							{
								continue;
							}

							GlobalUtil.Trabalho.Descansar();
							return null;
						}

						// The line's ID is passed later as the Int parameter
						// @fenvetor_progu_prolp_id.
						sCodigoLinhaProduto = oLinhaProduto.ID.ToString();

						try
						{
							// The delete removes any existing product matching distributor, type,
							// name, fixed finish, fixed covering and dimensions, then the insert
							// adds the new one. Committing only after both means a failure leaves
							// neither change.
							oConexao.Transacao_Begin();

							//Deletar produto antes de inserir novo
							Stored_Procedure sp = new Stored_Procedure("sp_FENVETOR_clsPlanilha_Fornecedor_Importar_Planilha_Excluir");
							sp.Adicionar_Parametro("@fenvetor_progu_dist_fkey", SqlDbType.Char, sDistribuidora, false);
							sp.Adicionar_Parametro("@fenvetor_progu_tipr_fkey", SqlDbType.Char, sCodigoTipoProduto, false);
							sp.Adicionar_Parametro("@fenvetor_progu_nome", SqlDbType.VarChar, sNomeProduto, false);
							sp.Adicionar_Parametro("@fenvetor_progu_acabamento_fixo", SqlDbType.VarChar, sAcabamentoFixo, false);
							sp.Adicionar_Parametro("@fenvetor_progu_revestimento_fixo", SqlDbType.VarChar, sRevestimentoFixo, false);
							sp.Adicionar_Parametro("@fenvetor_progu_largura", SqlDbType.Decimal, dLargura, false);
							sp.Adicionar_Parametro("@fenvetor_progu_profundidade", SqlDbType.Decimal, dProfundidade, false);
							sp.Adicionar_Parametro("@fenvetor_progu_altura", SqlDbType.Decimal, dAltura, false);
							oConexao.Executar_Stored_Procedure(sp);

							//Inserir
							sp = new Stored_Procedure("sp_FENVETOR_clsPlanilha_Fornecedor_Importar_Planilha_Inserir_V2");
							sp.Adicionar_Parametro("@fenvetor_progu_dist_fkey", SqlDbType.Char, sDistribuidora, false);
							sp.Adicionar_Parametro("@fenvetor_progu_tipr_fkey", SqlDbType.Char, sCodigoTipoProduto, false);
							sp.Adicionar_Parametro("@fenvetor_progu_nome", SqlDbType.VarChar, sNomeProduto, false);
							sp.Adicionar_Parametro("@fenvetor_progu_designer", SqlDbType.VarChar, sDesigner, false);
							sp.Adicionar_Parametro("@fenvetor_progu_prolp_id", SqlDbType.Int, sCodigoLinhaProduto, false);
							sp.Adicionar_Parametro("@fenvetor_progu_acabamento_fixo", SqlDbType.VarChar, sAcabamentoFixo, false);
							sp.Adicionar_Parametro("@fenvetor_progu_revestimento_fixo", SqlDbType.VarChar, sRevestimentoFixo, false);
							sp.Adicionar_Parametro("@fenvetor_progu_largura", SqlDbType.Decimal, dLargura, false);
							sp.Adicionar_Parametro("@fenvetor_progu_profundidade", SqlDbType.Decimal, dProfundidade, false);
							sp.Adicionar_Parametro("@fenvetor_progu_altura", SqlDbType.Decimal, dAltura, false);
							// Price is always imported as 0; cost, markup and percentages come
							// from the sheet.
							sp.Adicionar_Parametro("@fenvetor_progu_preco", SqlDbType.Decimal, 0, false);
							sp.Adicionar_Parametro("@fenvetor_progu_info_adicionais", SqlDbType.VarChar, sInformacoesAdicionais, false);
							sp.Adicionar_Parametro("@fenvetor_progu_ref_fornecedor", SqlDbType.VarChar, sReferenciaFornecedor, false);
							sp.Adicionar_Parametro("@fenvetor_progu_custo", SqlDbType.Decimal, sCusto, false);
							sp.Adicionar_Parametro("@fenvetor_progu_acabamento_variavel", SqlDbType.VarChar, sAcabamentoVariavel, false);
							sp.Adicionar_Parametro("@fenvetor_progu_revestimento_variavel", SqlDbType.VarChar, sRevestimentoVariavel, false);
							sp.Adicionar_Parametro("@fenvetor_progu_unidade", SqlDbType.VarChar, sUnidade, false);
							sp.Adicionar_Parametro("@fenvetor_progu_prazo", SqlDbType.Int, sPrazo, false);
							sp.Adicionar_Parametro("@fenvetor_progu_markup", SqlDbType.Decimal, sMarkup, false);
							sp.Adicionar_Parametro("@fenvetor_foto", SqlDbType.VarChar, sLinkImagem, false);
							sp.Adicionar_Parametro("@fenvetor_perc_ipi", SqlDbType.Decimal, sPercIPI, false);
							sp.Adicionar_Parametro("@fenvetor_perc_desconto", SqlDbType.Decimal, sPercDesconto, false);

							oConexao.Executar_Stored_Procedure(sp);

							oConexao.Transacao_Commit(false);
						}
						catch (Exception e)
						{
							// The transaction may not be open if the failure happened before or
							// during Transacao_Begin.
							if (oConexao.Em_Transacao)
							{
								oConexao.Transacao_Rollback();
							}

							// The new Exception keeps the original message and the original's
							// InnerException, but not the original exception itself.
							e = new Exception(string.Format("Erro ao processar a linha número: {0}\r\n\r\n{1}", GlobalUtil.Trabalho.Progresso.Progresso_Atual, e.Message), e.InnerException);
							GlobalUtil.Trabalho.Descansar();
							return e;
						}
					}
				}
				catch (Exception e)
				{
					// Catches errors outside the per-row transaction, such as the designer check,
					// and adds the stack trace to the message.
					e = new Exception(string.Format("Erro ao processar a linha número: {0}\r\n\r\n{1}\r\n\r\n{2}", GlobalUtil.Trabalho.Progresso.Progresso_Atual, e.Message, e.StackTrace));
					GlobalUtil.Trabalho.Descansar();
					return e;
				}

				GlobalUtil.Trabalho.Descansar();
				GlobalUtil.Mensagem.Exibir_Informacao("Importação concluída.");
				return null;
			}
			finally
			{
				// Runs on every exit, including success and the early returns, closing any
				// still-open connection with a rollback.
				if ((oConexao != null) && (oConexao.Estado_Conexao == ConnectionState.Open))
				{
					oConexao.Fechar_e_Rollback();
				}
			}
		}

		private static decimal Acertar_Decimais(string sNumero)
		{
			// When both separators appear, '.' is taken as the thousands mark: "1.234,5" becomes
			// "1234,5", then "1234.5" below. A separator at position 0 does not count.
			if ((sNumero.IndexOf('.') > 0) && sNumero.IndexOf(',') > 0)
			{
				sNumero = sNumero.Replace(".", string.Empty);
			}

			// A comma alone is the decimal mark: "12,5" becomes "12.5". A dot alone is left as it
			// is.
			sNumero = sNumero.Replace(",", ".");
			sNumero = Texto.Pegar_Numeros(sNumero, '.');

			// A blank cell or one with no usable characters yields 0.
			if (string.IsNullOrWhiteSpace(sNumero))
			{
				sNumero = "0";
			}

			// The "en" culture reads '.' as the decimal separator whatever the machine's locale
			// is.
			return Convert.ToDecimal(sNumero, new CultureInfo("en"));
		}

		private static string NormalizarTexto(string texto)
		{
			// Null or blank input is returned unchanged.
			if (string.IsNullOrWhiteSpace(texto))
			{
				return texto;
			}

			// Substitui espaços não-quebráveis (U+00A0) por espaço normal e remove bordas.
			return texto.Replace('\u00A0', ' ').Trim();
		}
	}
}
