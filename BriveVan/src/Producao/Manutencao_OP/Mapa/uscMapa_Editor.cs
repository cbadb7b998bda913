/*
 * Edits the position map of one production order. Carregar runs a stored procedure for the order
 * and binds the first result table to the grid, where only the tag column can be edited and each
 * edit is saved at once. The ribbon buttons generate the map, delete it, or import tags pasted
 * into column A of the spreadsheet tab. After every successful write, Carregar runs again, which
 * refreshes the grid, the button states and whether the import tab is shown. An import goes
 * through Importar_Tags, which checks the sheet against the loaded grid rows, then
 * Montar_Resumo_Ignorados, which reports what was skipped, and finally Gravar_Tags, which writes
 * everything in one transaction.
 */
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast;

namespace BriveVan.Producao.Manutencao_OP.Mapa
{
    public partial class uscMapa_Editor : XtraUserControl
    {
        /// <summary>
        /// Order id used by every load, write and delete in this control; it is assigned only in
        /// the constructor.
        /// </summary>
        private int myPror_ID = 0;
        /// <summary>
        /// During import, a tag longer than this after trimming is skipped and listed in the
        /// summary instead of being written.
        /// </summary>
        private const int TAMANHO_MAXIMO_TAG = 30;

        public uscMapa_Editor(int pror_id)
        {
            // This must be assigned before Inicializar_Componentes, because that method ends by
            // calling Carregar, which passes this id to the stored procedure; assigning it later
            // would load the map for id 0.
            this.myPror_ID = pror_id;

            this.InitializeComponent();
            this.Inicializar_Componentes();

            this.barButtonItem_Add.ItemClick += delegate { this.Abrir_Mapa(); };
            this.barButtonItem_Importar.ItemClick += delegate { this.Importar_Tags(); };
            this.barButtonItem_Excluir_Mapa.ItemClick += delegate { this.Excluir_Mapa(); };

            // Saves each edited tag as soon as the cell changes, passing no connection, so the
            // write is not part of any transaction. The position id comes from the hidden pomap_id
            // column of the focused row.
            this.gridView_Mapa.CellValueChanged += delegate (object s, CellValueChangedEventArgs e)
            {
                if (e.Column.FieldName == "pomap_tag_01")
                {
                    Util.Trabalho.Iniciar(true);
                    var erro = Ordem_Producao_Mapa.Alterar_Tag_01(this.myPror_ID, Convert.ToInt32(gridView_Mapa.GetFocusedRowCellValue("pomap_id")), gridView_Mapa.GetFocusedRowCellValue("pomap_tag_01").ToString(), null);
                    // Descansar runs on both paths before any error is shown, so the busy state
                    // ends before the error dialog opens.
                    if (erro == null)
                        Util.Trabalho.Descansar();
                    else
                    {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(erro);
                    }
                }
            };

            //Ao trocar de aba, oculta o botão de importação na aba TAG e o mostra nas demais
            this.tabbedControlGroup_Mapa.SelectedPageChanged += delegate
            {
                // The import button appears only on the import tab. Carregar also hides that tab
                // when no map exists, so import stays out of reach until a map has been generated.
                if (this.tabbedControlGroup_Mapa.SelectedTabPage == this.layoutControlGroup_TAG)
                    this.barButtonItem_Importar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                else
                    this.barButtonItem_Importar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            };
        }

        /// <summary>
        /// Sets up the grid, hides the import tab and button until Carregar decides whether a map
        /// exists, assigns the delete icons, and then does the first load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var configuracao_grid = new GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = false
            };
            this.gridView_Mapa.CALTARIX_Ajustar_UI(configuracao_grid);
            // pomap_tag_01 is the only editable field. The CellValueChanged handler listens for
            // this same field name.
            this.gridView_Mapa.CALTARIX_Definir_Campos_Editaveis("pomap_tag_01");

            this.layoutControlGroup_Importacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.barButtonItem_Importar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            this.barButtonItem_Excluir_Mapa.ImageOptions.LargeImage = Icones_32.Excluir;
            this.barButtonItem_Excluir_Mapa.ImageOptions.Image = Icones_16.Excluir;

            this.Carregar();
        }

        private void Carregar()
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure stpMapa_id = new CALTARIX.Stored_Procedure("sp_OP_uscMapa_Editor_Carregar");
                stpMapa_id.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, this.myPror_ID, false);
                myConexao.Carregar_Stored_Procedure(stpMapa_id);
                // Importar_Tags reads this DataTable back as its list of valid positions, so it
                // depends on the pomap_sequencia and pomap_id columns being present.
                this.gridControl_Mapa.DataSource = stpMapa_id.Retorno_DataSet.Tables[0];

                // The row count sets the whole UI state. With 0 rows, Gerar Mapa is enabled,
                // Excluir is disabled, the TAG tab is selected and the import tab is hidden. With
                // 12 rows, it is the other way round and the import tab is shown.
                bool bExiste_Mapa = stpMapa_id.Retorno_DataSet.Tables[0].Rows.Count > 0;
                this.barButtonItem_Add.Enabled = !bExiste_Mapa;
                this.barButtonItem_Excluir_Mapa.Enabled = bExiste_Mapa;
                if (bExiste_Mapa)
                {
                    this.layoutControlGroup_Importacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    //Sem mapa gerado, volta para a aba TAG e oculta a aba de importação
                    this.tabbedControlGroup_Mapa.SelectedTabPage = this.layoutControlGroup_TAG;
                    this.layoutControlGroup_Importacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception erro)
            {
                caltarixErro myCALTARIXErro = new caltarixErro();
                // Load errors are shown here and not rethrown, so the callers continue even after
                // a failed reload.
                myCALTARIXErro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                // The connection is closed only if it is still open, which also covers the case
                // where the constructor or the procedure failed.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }
        }

        /// <summary>
        /// Generates the map for this order. On success, the reload finds rows, so Gerar Mapa
        /// becomes disabled and deletion and import become available.
        /// </summary>
        private void Abrir_Mapa()
        {
            Util.Trabalho.Iniciar(true);

            // The first argument is this method's full name, for example
            // "BriveVan.Producao.Manutencao_OP.Mapa.uscMapa_Editor.Abrir_Mapa()".
            var erro = Ordem_Producao_Mapa.Abrir(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", this.myPror_ID, null);
            if (erro == null)
            {
                // The reload runs before Descansar, so the busy state lasts through the refresh of
                // the grid.
                this.Carregar();

                Util.Trabalho.Descansar();
            }
            else
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }
        }

        /// <summary>
        /// Deletes the map in stages: it fetches the schedules linked to the map's positions,
        /// refuses if any of them blocks deletion, asks for confirmation while listing the linked
        /// ones, then deletes, reloads and shows a toast.
        /// </summary>
        private void Excluir_Mapa()
        {
            //Buscar programações vinculadas às posições deste mapa
            var erroProgramacoes = Ordem_Producao_Mapa.Pegar_Programacoes_Vinculadas(this.myPror_ID, out List<Ordem_Producao_Mapa.Programacao_Vinculada> lstProgramacoes);
            if (erroProgramacoes != null)
            {
                // If the lookup fails, the method stops before any confirmation, so nothing is
                // deleted.
                Util.Erros.Processar_Erro(erroProgramacoes);
                return;
            }

            //Verificar se alguma destas programações já possui baixa, produção ou apontamento
            var lstImpedem = lstProgramacoes.Where(programacao => programacao.Impede_Exclusao).ToList();
            // A single blocking schedule is enough to cancel the whole deletion. The message lists
            // only the blocking ones.
            if (lstImpedem.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("O mapa desta Ordem de Produção não pode ser excluído porque as programações abaixo já tiveram baixa, produção ou apontamento:" +
                    Environment.NewLine + Environment.NewLine + Ordem_Producao_Mapa.Formatar_Programacoes(lstImpedem),
                    this);
                return;
            }

            string sMensagem = "Confirma a exclusão do mapa desta Ordem de Produção?";
            // With no linked schedules, only the short question is shown. Otherwise, the list and
            // an explanation come before it.
            if (lstProgramacoes.Count > 0)
            {
                //Avisar que as programações vinculadas deixarão de ter posições vinculadas
                sMensagem = "As programações abaixo estão vinculadas a posições deste mapa:" +
                    Environment.NewLine + Environment.NewLine + Ordem_Producao_Mapa.Formatar_Programacoes(lstProgramacoes) +
                    Environment.NewLine + Environment.NewLine + "Excluindo o mapa elas deixarão de ter posições vinculadas, mas continuarão existindo normalmente." +
                    Environment.NewLine + Environment.NewLine + sMensagem;
            }

            // Only an explicit No cancels. This is a two-button dialog, so Yes goes ahead with the
            // deletion.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem, this) == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            // Same method-name argument as Abrir_Mapa, here naming Excluir_Mapa.
            var erro = Ordem_Producao_Mapa.Excluir(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", this.myPror_ID, null);
            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }
            else
            {
                this.Carregar();

                Util.Trabalho.Descansar();
                this.CALTARIX_Exibir_Toast("Mapa excluído.", 2);
            }
        }

        private void Importar_Tags()
        {
            try
            {
                // The valid positions come from the last Carregar and not from a new database
                // read. An empty grid means no map has been generated yet.
                if (!(this.gridControl_Mapa.DataSource is DataTable dtMapa) || dtMapa.Rows.Count == 0)
                {
                    Util.Mensagem.Exibir_Aviso("O mapa desta Ordem de Produção ainda não foi gerado. Gere o mapa antes de importar as TAGs.", this);
                    return;
                }

                Worksheet mySheet = this.spreadsheetControl1.Document.Worksheets.ActiveWorksheet;
                if (mySheet == null)
                {
                    Util.Mensagem.Exibir_Aviso("Nenhuma planilha disponível para a importação.", this);
                    return;
                }

                //Mapear as posições do mapa, usando o item de posição como chave
                Dictionary<int, int> dicPosicoes = new Dictionary<int, int>();
                // The dictionary is keyed by the position item. If two rows share a sequence, the
                // indexer keeps the last one.
                foreach (DataRow rowMapa in dtMapa.Rows)
                    dicPosicoes[Convert.ToInt32(rowMapa["pomap_sequencia"])] = Convert.ToInt32(rowMapa["pomap_id"]);

                //Intervalo efetivamente utilizado na planilha
                CellRange rngUtilizado = mySheet.GetUsedRange();
                // BottomRowIndex is zero-based, so a sheet filled down to row 5 gives 4 here.
                int iLinha_Final = rngUtilizado.BottomRowIndex;
                int iColuna_Final = rngUtilizado.RightColumnIndex;

                //Apesar de só a coluna A ser importada, verifica se a planilha possui conteúdo fora dela para avisar o usuário
                bool bConteudo_Fora_Coluna_A = false;
                List<KeyValuePair<int, string>> lstImportar = new List<KeyValuePair<int, string>>();
                List<int> lstLinhas_Fora_Do_Mapa = new List<int>();
                List<int> lstLinhas_Tag_Longa = new List<int>();
                for (int linha = 0; linha <= iLinha_Final; linha++)
                {
                    // Columns from B onward are scanned only until the first content is found.
                    // After that, the loop condition stops the scan for every later row.
                    for (int coluna = 1; coluna <= iColuna_Final && !bConteudo_Fora_Coluna_A; coluna++)
                    {
                        if (!string.IsNullOrWhiteSpace(mySheet.Cells[linha, coluna].DisplayText))
                            bConteudo_Fora_Coluna_A = true;
                    }

                    //O item de posição corresponde à linha da planilha, sendo a linha 1 o item 1, a linha 2 o item 2 e assim por diante
                    int iItem = linha + 1;
                    // DisplayText is the text as the sheet shows it, so numeric cells are imported
                    // in their displayed format.
                    string sTag = mySheet.Cells[linha, 0].DisplayText; //Coluna A

                    // Blank cells are skipped without being reported. Their positions keep their
                    // current tag, so an import never clears a tag.
                    if (string.IsNullOrWhiteSpace(sTag))
                        continue;
                    sTag = sTag.Trim();

                    //O item precisa ter uma posição correspondente no mapa gerado desta Ordem
                    if (!dicPosicoes.TryGetValue(iItem, out int iPosicao_ID))
                    {
                        lstLinhas_Fora_Do_Mapa.Add(iItem);
                        continue;
                    }

                    // The length is checked after Trim. A 31-character tag is skipped and its item
                    // number is reported, while a 30-character tag is imported.
                    if (sTag.Length > TAMANHO_MAXIMO_TAG)
                        lstLinhas_Tag_Longa.Add(iItem);
                    else
                        lstImportar.Add(new KeyValuePair<int, string>(iPosicao_ID, sTag));
                }

                //Registros da grid que não foram atendidos pelas linhas da planilha permanecem inalterados
                string sResumo = this.Montar_Resumo_Ignorados(dtMapa.Rows.Count, bConteudo_Fora_Coluna_A, lstLinhas_Fora_Do_Mapa, lstLinhas_Tag_Longa);

                // If every row was blank, out of range or too long, the method stops here and
                // shows why.
                if (lstImportar.Count == 0)
                {
                    Util.Mensagem.Exibir_Aviso("Nenhuma TAG foi encontrada na coluna A da planilha." + sResumo, this);
                    return;
                }

                // Anything other than Yes cancels, and nothing has been written yet at this point.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Serão importadas {0} TAG(s), substituindo o conteúdo atual das posições correspondentes do mapa.", lstImportar.Count) +
                    sResumo +
                    Environment.NewLine +
                    Environment.NewLine +
                    "Deseja continuar?",
                    this) != DialogResult.Yes)
                    return;

                Util.Trabalho.Iniciar(true);

                // Gravar_Tags returns the error instead of throwing, and it rolls back every tag
                // written before the failure.
                var erro = this.Gravar_Tags(lstImportar);
                if (erro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                }
                else
                {
                    this.Carregar();

                    Util.Trabalho.Descansar();

                    //Volta para a aba TAG para que o usuário visualize o resultado da importação
                    this.tabbedControlGroup_Mapa.SelectedTabPage = this.layoutControlGroup_TAG;

                    // An empty summary means nothing was ignored, and a short toast is enough.
                    // Otherwise, a dialog shows the count together with the summary.
                    if (string.IsNullOrEmpty(sResumo))
                        this.CALTARIX_Exibir_Toast(string.Format("{0} TAG(s) importada(s) com sucesso.", lstImportar.Count), 2);
                    else
                        Util.Mensagem.Exibir_Informacao(string.Format("{0} TAG(s) importada(s) com sucesso.", lstImportar.Count) + sResumo, this);
                }
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();
                caltarixErro myCALTARIXErro = new caltarixErro();
                myCALTARIXErro.CALTARIX_Processar_Erro(erro, this);
            }
        }

        /// <summary>
        /// Grava as TAGs das posições informadas em uma única transação, garantindo que a importação
        /// aconteça por completo ou seja desfeita caso ocorra algum erro.
        /// </summary>
        private Exception Gravar_Tags(List<KeyValuePair<int, string>> lstImportar)
        {
            ConexaoSqlClient myConexao = null;
            // Tracks whether a rollback is still owed. It is set to false after a commit or
            // rollback, so the catch block never rolls back a transaction that has already ended.
            bool bTransacao_Aberta = false;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                foreach (KeyValuePair<int, string> tag in lstImportar)
                {
                    // Every write gets the shared connection so that it joins the transaction. The
                    // first error rolls back all the earlier writes and is returned to the caller.
                    var erro = Ordem_Producao_Mapa.Alterar_Tag_01(this.myPror_ID, tag.Key, tag.Value, myConexao);
                    if (erro != null)
                    {
                        myConexao.Transacao_Rollback();
                        bTransacao_Aberta = false;
                        return erro;
                    }
                }

                myConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
                return null;
            }
            catch (Exception erro)
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    //Desfaz todas as alterações da importação quando ocorre algum erro
                    if (bTransacao_Aberta)
                        myConexao.Transacao_Rollback();
                }

                // Exceptions are returned rather than thrown, so Importar_Tags handles them the
                // same way as a failed write.
                return erro;
            }
            finally
            {
                // The connection is closed whether the method committed, rolled back or threw.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }
        }

        /// <summary>
        /// Monta o resumo dos registros que não entraram na importação, para o usuário saber o que foi ignorado.
        /// </summary>
        private string Montar_Resumo_Ignorados(int iPosicoes_Mapa, bool bConteudo_Fora_Coluna_A, List<int> lstLinhas_Fora_Do_Mapa, List<int> lstLinhas_Tag_Longa)
        {
            // Builds up to three bullet lines in a fixed order: positions outside the map, tags
            // that are too long, then content outside column A.
            StringBuilder myBuffer = new StringBuilder();

            if (lstLinhas_Fora_Do_Mapa.Count > 0)
                myBuffer.AppendLine(string.Format("• O mapa possui {0} posição(ões): {1} linha(s) da planilha ficaram fora do mapa e foram ignoradas ({2}).", iPosicoes_Mapa, lstLinhas_Fora_Do_Mapa.Count, this.Formatar_Linhas(lstLinhas_Fora_Do_Mapa)));

            if (lstLinhas_Tag_Longa.Count > 0)
                myBuffer.AppendLine(string.Format("• {0} linha(s) foram ignoradas por conter TAG acima de {1} caracteres ({2}).", lstLinhas_Tag_Longa.Count, TAMANHO_MAXIMO_TAG, this.Formatar_Linhas(lstLinhas_Tag_Longa)));

            if (bConteudo_Fora_Coluna_A)
                myBuffer.AppendLine("• A planilha tem conteúdo fora da coluna A. Somente a coluna A é importada, o restante foi ignorado.");

            if (myBuffer.Length == 0)
                return string.Empty;

            // The two leading line breaks let the caller append the summary directly to its own
            // sentence. TrimEnd removes the line break left by the last AppendLine.
            return Environment.NewLine + Environment.NewLine + myBuffer.ToString().TrimEnd();
        }

        private string Formatar_Linhas(List<int> lstLinhas)
        {
            // Lists at most ten line numbers. For the numbers 1 to 13, the result is "linha(s) 1,
            // 2, …, 10 e mais 3".
            string sLinhas = "linha(s) " + string.Join(", ", lstLinhas.Take(10));
            if (lstLinhas.Count > 10)
                sLinhas += string.Format(" e mais {0}", lstLinhas.Count - 10);
            return sLinhas;
        }
    }
}
