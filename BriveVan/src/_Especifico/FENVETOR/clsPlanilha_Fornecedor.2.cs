/*
 * Imports the first sheet (Plan1) of a supplier spreadsheet into the FENVETOR product tables. The
 * sheet is read through the ACE OLE DB provider into a DataSet, its first row is dropped, and, on
 * request, existing records for the key in the first data row are deleted. Each row with a
 * non-blank first column is then converted: sizes go through Acertar_Decimais, and the designer
 * goes through NormalizarTexto and must exist in FENVETOR_Designer. Product type and line names
 * are resolved to IDs, and the row is written by two stored procedures in one transaction on a
 * shared connection. The method returns null after success, after the user cancels, or after a
 * sheet-open error it has already handled; otherwise it returns an Exception naming the row being
 * processed.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;

namespace BriveVan._Especifico.FENVETOR
{
    class clsPlanilha_Fornecedor
    {
        /// <summary>
        /// sCaminho_Arquivo is the workbook path placed in the OLE DB connection string.
        /// bDeletar_Registro enables the bulk DELETE before the loop. A null result does not tell
        /// success apart from cancellation or an open error, because each of those paths reports to
        /// the user itself.
        /// </summary>
        public static Exception Importar_Planilha(string sCaminho_Arquivo, bool bDeletar_Registro)
        {
            // Starts the busy state that the Descansar calls end before the method returns or
            // prompts the user.
            BriveVan.Global.GlobalUtil.Trabalho.Iniciar(true);
            DataSet data_set = new DataSet();
            try
            {
                // HDR=NO makes the header line arrive as an ordinary data row, so columns are read
                // by position (0 to 21) and the header is removed by hand below.
                string sConexao_Excel = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sCaminho_Arquivo + ";Extended Properties=\"Excel 12.0 Xml;HDR=NO;\"";
                string sComando_SQL = "SELECT * FROM [Plan1$]";
                OleDbDataAdapter data_adapter = new OleDbDataAdapter(sComando_SQL, sConexao_Excel);
                data_adapter.Fill(data_set);
            }
            catch (Exception Ex)
            {
                BriveVan.Global.GlobalUtil.Trabalho.Descansar();
                // The error is shown here, so null is returned instead of the exception.
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(Ex, "Erro durante tentativa de abrir a planilha.");
                return null;
            }
            // This single connection serves the designer query, the type and line lookups, and the
            // stored procedures, and it carries the transaction state checked in the inner catch.
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            // Drops the header row, so the sheet needs at least one row before this runs.
            data_set.Tables[0].Rows.RemoveAt(0);
            // The progress total counts every data row, including blank-key rows that are skipped
            // later.
            BriveVan.Global.GlobalUtil.Trabalho.Progresso.Iniciar(data_set.Tables[0].Rows.Count);
            if (bDeletar_Registro)
            {
                // The delete runs only when more than one data row remains, and it uses only the
                // key of the first data row; rows carrying other keys are not cleared.
                if (data_set.Tables[0].Rows.Count > 1)
                {
                    String guia_id = data_set.Tables[0].Rows[0][0].ToString();
                    // The padded key gets the "01" prefix, so a padded value of 000123 becomes
                    // 01000123, the same form used for each row in the loop.
                    guia_id = "01" + CALTARIX.Funcoes.Texto.Preencher_Zeros(guia_id, 6);

                    // Single quotes are doubled because the key is concatenated into the SQL
                    // literal.
                    conexao.Executar_Sql("DELETE FROM FENVETOR_Produtos_Guia WHERE fenvetor_progu_dist_fkey = '" + guia_id.Replace("'", "''") + "'");
                }
            }
            try
            {                
                foreach (DataRow row in data_set.Tables[0].Rows)
                {
                    BriveVan.Global.GlobalUtil.Trabalho.Progresso.Incrementar();
                    // Progresso_Atual is also the number quoted in the error messages, so a
                    // reported row number counts sheet rows after the header, blank ones included.
                    BriveVan.Global.GlobalUtil.Trabalho.Atualizar_Aviso(String.Format("Processando registro {0} de {1}, aguarde.",
                        BriveVan.Global.GlobalUtil.Trabalho.Progresso.Progresso_Atual, data_set.Tables[0].Rows.Count), true);
                    string guia_id = row[0].ToString();
                    if (!string.IsNullOrWhiteSpace(guia_id)) //chave primária e obrigatória (pelo uso do processo). Não fará cálculos em caso de não existir
                    {
                        guia_id = "01" + CALTARIX.Funcoes.Texto.Preencher_Zeros(guia_id, 6);
                        string suzir_tipo__id = row[2].ToString(); //coluna 3 da planilha
                        string nome = row[3].ToString(); //coluna 4 da planilha
                        string acabamento_fixo = row[4].ToString(); //coluna 5 da planilha
                        string acabamento_variavel = row[5].ToString(); //coluna 6 da planilha
                        string revestimento_fixo = row[6].ToString(); //coluna 7 da planilha
                        string revestimento_variavel = row[7].ToString(); //coluna 8 da planilha
                        // Width, depth and height are converted to decimal here; text that cannot
                        // be converted throws and reaches the outer catch.
                        decimal largura = Acertar_Decimais(row[8].ToString()); //coluna 9 da planilha
                        decimal profundidade = Acertar_Decimais(row[9].ToString()); //coluna 10 da planilha
                        decimal altura = Acertar_Decimais(row[10].ToString()); //coluna 11 da planilha
                        string designer = row[11]?.ToString(); //coluna 12 da planilha
                        if (!string.IsNullOrWhiteSpace(designer))
                        {
                            designer = NormalizarTexto(designer);
                        }

                        if (!string.IsNullOrWhiteSpace(designer)) //designer informado precisa estar cadastrado entre os autorizados
                        {
                            // The lookup uses the normalized value, the same name that would be
                            // stored.
                            string sSQLVerificarDesignerNaTabelaAutorizados = $"SELECT artdes_nome FROM FENVETOR_Designer WHERE artdes_nome = '{designer.Replace("'", "''")}'";

                            // An empty field result means no authorized designer has that name.
                            // The exception thrown here happens before any transaction is open and
                            // is wrapped by the outer catch with the row number and stack trace.
                            if ((string.IsNullOrEmpty((conexao.Pegar_Campo(sSQLVerificarDesignerNaTabelaAutorizados, conexao)).ToString())))
                            {
                                BriveVan.Global.GlobalUtil.Trabalho.Descansar();

                                throw new Exception($"Designer {designer} não autorizado");
                            }
                        }

                        string sInformacoesAdicionais = row[12].ToString(); //coluna 13 da planilha
                        string referencia_fornecedor = row[13].ToString(); //coluna 14 da planilha
                        string linha_produto = row[14].ToString(); //coluna 15 da planilha
                        string custo = row[15].ToString(); //coluna 16 da planilha
                        // A blank cost becomes "0". Otherwise the "R$" symbol is stripped, so "R$
                        // 150,00" becomes "150,00", still as text for a Decimal parameter.
                        if (string.IsNullOrWhiteSpace(custo)) custo = "0"; else
                        {
                            custo = custo.Replace("R$", string.Empty).Trim();
                        }
                        string unidade = row[16].ToString(); //coluna 17 da planilha
                        // Only what Pegar_Numeros extracts is kept, and an empty result becomes
                        // "0" for the Int parameter.
                        string prazo = CALTARIX.Funcoes.Texto.Pegar_Numeros(row[17].ToString()); //coluna 18 da planilha
                        if (String.IsNullOrWhiteSpace(prazo)) prazo = "0";
                        string markup = row[18].ToString(); //coluna 19 da planilha
                        if (String.IsNullOrWhiteSpace(markup)) markup = "0";
                        string percentual_desconto = row[19].ToString(); //coluna 20 da planilha
                        if (String.IsNullOrWhiteSpace(percentual_desconto)) percentual_desconto = "0";
                        // "%" is removed after the blank check, so "10%" becomes "10" and a blank
                        // cell becomes "0".
                        percentual_desconto = percentual_desconto.Replace("%", String.Empty);
                        string percentual_ipi = row[20].ToString(); // coluna 21 da planilha
                        if (String.IsNullOrWhiteSpace(percentual_ipi)) percentual_ipi = "0";
                        percentual_ipi = percentual_ipi.Replace("%", String.Empty);
                        string nomeImagem = string.Empty; // Inicializa como vazio
                        // A sheet with only 21 columns makes row[21] throw; the empty catch leaves
                        // the image name empty in that case.
                        try
                        {
                            nomeImagem = row[21].ToString();
                        }
                        catch
                        { }
                        #region Obter IDs

                        BriveVan.Objetos.clsTipo_Produto clsTipo_Produto = new BriveVan.Objetos.clsTipo_Produto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, conexao);
                        // A blank type name is replaced with this placeholder text, so the lookup
                        // searches for it and, when no type has that name, the prompt shows the
                        // placeholder.
                        if (string.IsNullOrWhiteSpace(suzir_tipo__id)) suzir_tipo__id = "[VAZIO - NÃO PREENCHIDO]";
                        clsTipo_Produto.Nome = suzir_tipo__id;
                        clsTipo_Produto.Carregar_Por_Nome();
                        if (!clsTipo_Produto.Carregado)
                        {
                            BriveVan.Global.GlobalUtil.Trabalho.Descansar();
                            // Yes ends the import without the completion message, and rows already
                            // committed stay in the database. No skips only this row.
                            if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("O tipo de produto " + suzir_tipo__id + " não foi localizado. Deseja interromper a importação?") ==
                                BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                            {
                                return null;
                            }
                            else
                            {
                                BriveVan.Global.GlobalUtil.Trabalho.Progresso.Iniciar(data_set.Tables[0].Rows.Count);
                                continue;
                            }
                        }
                        else
                        {
                            // From here on suzir_tipo__id holds the type's ID, not its name, and
                            // is sent as the type foreign key.
                            suzir_tipo__id = clsTipo_Produto.ID;
                        }

                        BriveVan.Objetos.clsLinha_Produto clsLinha_Produto = new BriveVan.Objetos.clsLinha_Produto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, conexao);
                        if (string.IsNullOrWhiteSpace(linha_produto)) linha_produto = "[VAZIO - NÃO PREENCHIDO]";
                        clsLinha_Produto.Nome = linha_produto;
                        clsLinha_Produto.Carregar_Por_Nome();
                        if (!clsLinha_Produto.Carregado)
                        {
                            // Unlike the type branch, Descansar runs only when the user chooses to
                            // stop, and the progress is not restarted when the row is skipped.
                            if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("A linha de produto " + linha_produto + " não foi localizado. Deseja interromper a importação?") ==
                                BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                            {
                                BriveVan.Global.GlobalUtil.Trabalho.Descansar();
                                return null;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {                            
                            // The line ID is kept as text and sent in an Int parameter.
                            linha_produto = clsLinha_Produto.ID.ToString();
                        }
                        #endregion

                        #region Inserir no banco

                        // The first procedure gets only the key, type, name, fixed finishes and
                        // sizes; the second gets the full row. Both run in one transaction, so a
                        // failure in either rolls back both, and earlier rows keep their own
                        // commits.
                        try
                        {
                            conexao.Transacao_Begin();

                            CALTARIX.Stored_Procedure clsSP = new CALTARIX.Stored_Procedure("sp_FENVETOR_clsPlanilha_Fornecedor_Importar_Planilha_Excluir");

                            clsSP.Adicionar_Parametro("@fenvetor_progu_dist_fkey", SqlDbType.Char, guia_id, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_tipr_fkey", SqlDbType.Char, suzir_tipo__id, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_nome", SqlDbType.VarChar, nome, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_acabamento_fixo", SqlDbType.VarChar, acabamento_fixo, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_revestimento_fixo", SqlDbType.VarChar, revestimento_fixo, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_largura", SqlDbType.Decimal, largura, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_profundidade", SqlDbType.Decimal, profundidade, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_altura", SqlDbType.Decimal, altura, false);

                            conexao.Executar_Stored_Procedure(clsSP);

                            clsSP = new CALTARIX.Stored_Procedure("sp_FENVETOR_clsPlanilha_Fornecedor_Importar_Planilha_Inserir_V2");

                            clsSP.Adicionar_Parametro("@fenvetor_progu_dist_fkey", SqlDbType.Char, guia_id, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_tipr_fkey", SqlDbType.Char, suzir_tipo__id, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_nome", SqlDbType.VarChar, nome, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_designer", SqlDbType.VarChar, designer, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_prolp_id", SqlDbType.Int, linha_produto, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_acabamento_fixo", SqlDbType.VarChar, acabamento_fixo, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_revestimento_fixo", SqlDbType.VarChar, revestimento_fixo, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_largura", SqlDbType.Decimal, largura, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_profundidade", SqlDbType.Decimal, profundidade, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_altura", SqlDbType.Decimal, altura, false);
                            // The price is always sent as zero by this import; the cost, markup,
                            // IPI and discount come from the sheet.
                            clsSP.Adicionar_Parametro("@fenvetor_progu_preco", SqlDbType.Decimal, 0, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_info_adicionais", SqlDbType.VarChar, sInformacoesAdicionais, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_ref_fornecedor", SqlDbType.VarChar, referencia_fornecedor, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_custo", SqlDbType.Decimal, custo, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_acabamento_variavel", SqlDbType.VarChar, acabamento_variavel, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_revestimento_variavel", SqlDbType.VarChar, revestimento_variavel, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_unidade", SqlDbType.VarChar, unidade, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_prazo", SqlDbType.Int, prazo, false);
                            clsSP.Adicionar_Parametro("@fenvetor_progu_markup", SqlDbType.Decimal, markup, false);
                            clsSP.Adicionar_Parametro("@fenvetor_foto", SqlDbType.VarChar, nomeImagem, false);
                            clsSP.Adicionar_Parametro("@fenvetor_perc_ipi", SqlDbType.Decimal, percentual_ipi, false);
                            clsSP.Adicionar_Parametro("@fenvetor_perc_desconto", SqlDbType.Decimal, percentual_desconto, false);

                            conexao.Executar_Stored_Procedure(clsSP);

                            conexao.Transacao_Commit(false);
                        }
                        catch (Exception Ex)
                        {
                            // The rollback is guarded because the failure may happen before or
                            // after the transaction state changes. The new exception keeps the
                            // original message and its inner exception, but not the original
                            // exception itself.
                            if (conexao.Em_Transacao) conexao.Transacao_Rollback();
                            Ex = new Exception(String.Format("Erro ao processar a linha número: {0}" + Environment.NewLine + Environment.NewLine + "{1}",
                                BriveVan.Global.GlobalUtil.Trabalho.Progresso.Progresso_Atual,
                                Ex.Message), Ex.InnerException);
                            BriveVan.Global.GlobalUtil.Trabalho.Descansar();
                            return Ex;
                        }
                        #endregion
                    }
                }
            }
            catch (Exception Ex)
            {
                // Catches failures outside the database block, such as an unauthorized designer, a
                // lookup error or a bad number, and adds the stack trace to the message.
                Ex = new Exception(String.Format("Erro ao processar a linha número: {0}" + Environment.NewLine + Environment.NewLine + "{1}" + Environment.NewLine + Environment.NewLine + "{2}",
                    BriveVan.Global.GlobalUtil.Trabalho.Progresso.Progresso_Atual,
                    Ex.Message, Ex.StackTrace));
                BriveVan.Global.GlobalUtil.Trabalho.Descansar();
                return Ex;
            }

            BriveVan.Global.GlobalUtil.Trabalho.Descansar();
            // Reached only after every row has been processed or skipped.
            BriveVan.Global.GlobalUtil.Mensagem.Exibir_Informacao("Importação concluída.");
            return null;
        }


        /// <summary>
        /// Converts sheet text in either Brazilian or English form to a decimal. When both '.' and
        /// ',' appear after the first character, dots are taken as thousands separators and
        /// removed, then commas become dots. For example, "1.234,5" becomes "1234,5" and then
        /// "1234.5", giving 1234.5, and "12,5" gives 12.5.
        /// </summary>
        private static decimal Acertar_Decimais(string sNumero)
        {
            if (sNumero.IndexOf('.') > 0 && sNumero.IndexOf(',') > 0)
            {
                sNumero = sNumero.Replace(".", string.Empty);
            }
            sNumero = sNumero.Replace(",", ".");

            sNumero = CALTARIX.Funcoes.Texto.Pegar_Numeros(sNumero, '.');

            // An empty cell or text with no numeric characters gives 0 instead of a parse error.
            if (string.IsNullOrWhiteSpace(sNumero)) sNumero = "0";

            // The "en" culture makes '.' the decimal separator, matching the text built above
            // whatever the machine's culture is. If the filtered text is still not a valid number,
            // Convert.ToDecimal throws FormatException, which surfaces through the outer catch of
            // Importar_Planilha.
            CultureInfo culture = new CultureInfo("en");

            return Convert.ToDecimal(sNumero, culture);
        }

        /// <summary>
        /// Turns interior non-breaking spaces into ordinary ones and trims the ends, so the
        /// designer lookup compares plain spaces.
        /// </summary>
        private static string NormalizarTexto(string texto)
        {
            // Null or blank input is returned unchanged, so the caller's null and blank checks
            // still apply.
            if (string.IsNullOrWhiteSpace(texto)) return texto;

            return texto.Replace('\u00A0', ' ') // substitui espaço não-separável por espaço normal
                               .Trim();
        }
    }
}
