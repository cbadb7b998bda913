/*
 * Lists the database update-script packages in a grid and shows the focused package's items in an
 * embedded item editor below it, with ribbon commands to create, import, delete, test, publish and
 * unpublish packages. Package data comes from myPacotes.Listar into the grid, a focus change feeds
 * Carregar_Pacote, which loads the editor and then Gerenciar_Ribbon enables buttons from the
 * published flag. Commands that change data end in Atualizar, which rereads the list, refocuses a
 * package by id and reloads the editor. The myCarregando flag silences the grid's focus events
 * while the data source is being replaced, and several commands first ask the editor's
 * Confirmar_Saida so unsaved item edits are not lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Util;

namespace ValroZa.Updater
{
    // Pacotes dos scripts de atualização do banco de dados. Na CALTARIX
    //    * "Novo pacote" cria um pacote vazio, não publicado, com o próximo número
    //    * "Importar SQL" e "Colar SQL" criam um pacote a partir de um arquivo .sql ou do texto
    //      copiado no editor
    //    * "Testar" roda o pacote numa cópia na estação (transação desfeita), para ver antes de publicar
    //    * "Publicar" libera o pacote para todos os clientes na próxima atualização do updater
    //    * "Despublicar" existe para uso pontual, para corrigir um script já publicado
    public class uscUpdater_Pacotes : XtraUserControl
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Pacotes;
        private BarButtonItem barButtonItem_Novo;
        private BarButtonItem barButtonItem_Importar;
        private BarButtonItem barButtonItem_Colar;
        private BarButtonItem barButtonItem_Excluir;
        private BarButtonItem barButtonItem_Testar;
        private BarButtonItem barButtonItem_Publicar;
        private BarButtonItem barButtonItem_Despublicar;
        private BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Pacotes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Pacote;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Publicacao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Atualizar;
        private SplitContainerControl splitContainerControl_Pacotes;
        private GridControl gridControl_Pacotes;
        private GridView gridView_Pacotes;
        private GridColumn gridColumn_Pacote;
        private GridColumn gridColumn_Data;
        private GridColumn gridColumn_Tecnico;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Itens;
        private GridColumn gridColumn_Teste_Data;
        private GridColumn gridColumn_Teste_Resultado;
        private GridColumn gridColumn_Observacoes;
        /// <summary>
        /// Item editor in the lower panel; this control drives it through Carregar and
        /// Confirmar_Saida and listens to its CALTARIX_Pacote_Alterado event.
        /// </summary>
        private uscUpdater_Pacote_Itens uscUpdater_Pacote_Itens1;

        /// <summary>
        /// Every list read and every create, delete, validate, publish and unpublish call goes
        /// through this one instance.
        /// </summary>
        private readonly clsUpdater_Pacotes myPacotes = new clsUpdater_Pacotes();
        /// <summary>
        /// Set on the first Load so the package list is read only once, however many times Load is
        /// raised.
        /// </summary>
        private bool myCarregado = false;
        // Enquanto está repondo o grid, FocusedRowChanged não carrega nada
        private bool myCarregando = false;

        public uscUpdater_Pacotes()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The first read happens on Load rather than in the constructor, after
            // InitializeComponent and the grid styling are in place.
            Load += delegate
            {
                if (myCarregado) { return; }
                myCarregado = true;
                Atualizar(null);
            };

            // A focus change by the user loads the new package's items with no item preselected.
            gridView_Pacotes.FocusedRowChanged += delegate
            {
                if (myCarregando) { return; }
                Carregar_Pacote(null);
            };

            // Item não salvo não pode se perder ao trocar de pacote
            gridView_Pacotes.BeforeLeaveRow += delegate (object s, RowAllowEventArgs e)
            {
                // While Atualizar rebinds and refocuses the grid, leaving a row is always allowed,
                // so the reload's own focus moves are neither prompted nor vetoed.
                if (myCarregando) { return; }
                e.Allow = uscUpdater_Pacote_Itens1.Confirmar_Saida(true);
            };

            // Salvar ou desistir de um item do pacote focado
            uscUpdater_Pacote_Itens1.CALTARIX_Pacote_Alterado += delegate (object s, EventArgs e)
            {
                // Rereads the list keeping the focused package, and reselects the item id carried
                // by the event args; args of another type give null, so no item is preselected.
                Atualizar((e as clsUpdater_Pacote_Alterado_EventArgs)?.Item_Foco);
            };

            // Comandos do Ribbon
            barButtonItem_Novo.ItemClick += delegate { Novo(); };
            barButtonItem_Importar.ItemClick += delegate { Importar(false); };
            barButtonItem_Colar.ItemClick += delegate { Importar(true); };
            barButtonItem_Excluir.ItemClick += delegate { Excluir(); };
            barButtonItem_Testar.ItemClick += delegate { Testar(); };
            barButtonItem_Publicar.ItemClick += delegate { Publicar(); };
            barButtonItem_Despublicar.ItemClick += delegate { Despublicar(); };
            barButtonItem_Atualizar.ItemClick += delegate
            {
                // A refresh reloads the editor and would drop unsaved item edits, so the editor is
                // asked first and a refusal cancels the refresh.
                if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) { return; }
                Atualizar(null);
            };
        }

        /// <summary>
        /// Applies the shared grid styling (read-only, wrapped headers, auto filter, search panel,
        /// zebra rows, no footer or group panel); at this point no data is bound, so
        /// Gerenciar_Ribbon disables all four package buttons.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos gridView_Atributos1 = new ExtGridView.GridView_Atributos();
            gridView_Atributos1.Editavel = DefaultBoolean.False;
            gridView_Atributos1.Quebrar_Linha_Header = DefaultBoolean.True;
            gridView_Atributos1.Quebrar_Linha_Row = false;
            gridView_Atributos1.Exibir_Auto_Filtro = DefaultBoolean.True;
            gridView_Atributos1.Exibir_Indicador_Registro = DefaultBoolean.False;
            gridView_Atributos1.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            gridView_Atributos1.Exibir_Linhas_Verticais = DefaultBoolean.False;
            gridView_Atributos1.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            gridView_Atributos1.Exibir_Rodape = DefaultBoolean.False;
            gridView_Atributos1.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            gridView_Atributos1.Exibir_Checkbox_Selecao = false;
            gridView_Atributos1.Exibir_Foco_Na_Selecao = true;
            gridView_Atributos1.Exibir_Painel_Busca = true;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Pacotes, gridView_Atributos1);

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Refresh that keeps the package currently focused, by reading its id before the data
        /// source is replaced.
        /// </summary>
        private void Atualizar(int? iItem_Foco)
        {
            Atualizar(Pacote_Focado(), iItem_Foco);
        }

        /// <summary>
        /// Example: with iPacote_Foco 12, the new table is bound, the loop scans row handles 0 to
        /// RowCount-1 for cupds_id 12 and focuses that row; if no row has id 12, focus stays
        /// wherever the grid placed it after binding.
        /// </summary>
        private void Atualizar(int? iPacote_Foco, int? iItem_Foco)
        {
            ExtControl.CALTARIX_Trabalho_Iniciar(this);
            try
            {
                DataTable oTabela = myPacotes.Listar();

                // Raised only after Listar succeeds, and reset in finally, so a failure while
                // binding cannot leave focus events silenced for good.
                myCarregando = true;
                try
                {
                    gridControl_Pacotes.DataSource = oTabela;

                    // Recoloca o foco no pacote que estava aberto, se ele ainda existe
                    if (iPacote_Foco.HasValue)
                    {
                        for (int siLinha = 0; siLinha < gridView_Pacotes.RowCount; siLinha++)
                        {
                            if (Convert.ToInt32(gridView_Pacotes.GetRowCellValue(siLinha, "cupds_id")) == iPacote_Foco.Value)
                            {
                                gridView_Pacotes.FocusedRowHandle = siLinha;
                                break;
                            }
                        }
                    }
                }
                finally { myCarregando = false; }

                // Focus events were suppressed during the rebind, so the editor is loaded here
                // explicitly, once, with the requested item focus.
                Carregar_Pacote(iItem_Foco);
            }
            catch (Exception e)
            {
                Mensagem.Exibir_Erro("Não foi possível ler os pacotes do pool da CALTARIX Sistemas. " + e.Message, this);
            }
            finally
            {
                // The busy indicator started above is ended on every path, including a failed list
                // read.
                ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
        }

        /// <summary>
        /// With no focused row the editor is loaded empty: null id, the published flag true, blank
        /// notes. A load error is shown, but the ribbon is still updated so the buttons match the
        /// focused row.
        /// </summary>
        private void Carregar_Pacote(int? iItem_Foco)
        {
            DataRow oPacote = gridView_Pacotes.GetFocusedDataRow();

            try
            {
                if (oPacote == null)
                {
                    uscUpdater_Pacote_Itens1.Carregar(null, true, string.Empty, null);
                }
                else
                {
                    uscUpdater_Pacote_Itens1.Carregar(
                        Convert.ToInt32(oPacote["cupds_id"]),
                        Convert.ToBoolean(oPacote["cupds_publicado"]),
                        oPacote["cupds_observacoes"].ToString(),
                        iItem_Foco);
                }
            }
            catch (Exception e)
            {
                Mensagem.Exibir_Erro("Não foi possível ler os itens do pacote. " + e.Message, this);
            }

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Id of the focused package, or null when the grid has no focused data row.
        /// </summary>
        private int? Pacote_Focado()
        {
            DataRow oPacote = gridView_Pacotes.GetFocusedDataRow();
            return oPacote != null ? (int?)Convert.ToInt32(oPacote["cupds_id"]) : null;
        }

        // Excluir, testar e publicar só com pacote não publicado; despublicar só com pacote publicado
        private void Gerenciar_Ribbon()
        {
            DataRow oPacote = gridView_Pacotes.GetFocusedDataRow();
            // With no focused row bPublicado is false and every button below also needs a row, so
            // all four end up disabled.
            bool bPublicado = oPacote != null && Convert.ToBoolean(oPacote["cupds_publicado"]);

            barButtonItem_Excluir.Enabled = oPacote != null && !bPublicado;
            barButtonItem_Testar.Enabled = oPacote != null && !bPublicado;
            barButtonItem_Publicar.Enabled = oPacote != null && !bPublicado;
            barButtonItem_Despublicar.Enabled = oPacote != null && bPublicado;
        }

        /// <summary>
        /// After creating, Atualizar focuses the new package by the id Criar returned; if Criar
        /// throws, the failure is shown and nothing is reread.
        /// </summary>
        private void Novo()
        {
            if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) { return; }

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Criar um pacote novo, vazio e não publicado?", this) != DialogResult.Yes) { return; }

            int siPacote;
            try
            {
                siPacote = myPacotes.Criar(string.Empty);
            }
            catch (Exception e) { Exibir_Falha(e, "criar o pacote"); return; }

            Atualizar(siPacote, null);
        }

        private void Importar(bool bColar)
        {
            if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) { return; }

            // bColar picks the clipboard text over a file chosen by the user; a null import ends
            // the command with nothing created.
            clsUpdater_Importacao oImportacao = bColar
                ? clsUpdater_Importacao.Colar(FindForm())
                : clsUpdater_Importacao.Escolher(FindForm());
            if (oImportacao == null) { return; }

            List<string> oLotes;
            using (frmUpdater_Importacao oTela = new frmUpdater_Importacao())
            {
                oTela.Carregar(oImportacao);
                if (oTela.ShowDialog(FindForm()) != DialogResult.OK) { return; }
                // Only the batches marked in the preview dialog become items; the list is read
                // before the dialog is disposed.
                oLotes = oTela.Lotes_Marcados;
            }

            ExtControl.CALTARIX_Trabalho_Iniciar(this);

            int siPacote;
            try
            {
                // The package notes record the import's name and the current time in dd/MM/yyyy
                // HH:mm.
                siPacote = myPacotes.Criar(string.Format("Importado de {0} em {1:dd/MM/yyyy HH:mm}", oImportacao.Nome, DateTime.Now), oLotes);
            }
            catch (Exception e)
            {
                // The busy indicator is ended by hand on both paths, before any message box, and
                // before Atualizar starts its own.
                ExtControl.CALTARIX_Trabalho_Descansar(this);
                Exibir_Falha(e, "importar o arquivo");
                return;
            }

            ExtControl.CALTARIX_Trabalho_Descansar(this);

            // The list is reread first so the new package is already focused behind the message,
            // which reports oLotes.Count as the item count.
            Atualizar(siPacote, null);
            Mensagem.Exibir_Informacao(string.Format(
                "Pacote {0} criado com {1} item(ns), não publicado.\n\nConfira os itens e publique quando estiver pronto.", siPacote, oLotes.Count), this);
        }

        /// <summary>
        /// Deletes the focused package after a yes/no prompt that shows its id and the Itens count
        /// from the grid row.
        /// </summary>
        private void Excluir()
        {
            DataRow oPacote = gridView_Pacotes.GetFocusedDataRow();
            if (oPacote == null) { return; }

            int siPacote = Convert.ToInt32(oPacote["cupds_id"]);
            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                string.Format("Excluir o pacote {0} e seus {1} item(ns)?\n\nNão dá para desfazer.", siPacote, oPacote["Itens"]), this) != DialogResult.Yes) { return; }

            try
            {
                myPacotes.Excluir(siPacote);
            }
            catch (Exception e) { Exibir_Falha(e, "excluir o pacote"); return; }

            // The editor is cleared before the reread, so even if Atualizar fails to read the list
            // it no longer shows the deleted package; the reread has no focus target, so the grid
            // picks its own focused row.
            uscUpdater_Pacote_Itens1.Carregar(null, true, string.Empty, null);
            Atualizar(null, null);
        }

        private void Testar()
        {
            DataRow oPacote = gridView_Pacotes.GetFocusedDataRow();
            if (oPacote == null || !uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) { return; }
            int siPacote = Convert.ToInt32(oPacote["cupds_id"]);

            bool bTestou;
            using (frmUpdater_Teste oTela = new frmUpdater_Teste())
            {
                oTela.Carregar(siPacote);
                // Testou is read only after the dialog closes; closing it without a test run
                // leaves the grid as it is.
                oTela.ShowDialog(FindForm());
                bTestou = oTela.Testou;
            }

            // O teste gravou resultado e data: o grid tem que refletir
            if (bTestou) { Atualizar(siPacote, null); }
        }

        /// <summary>
        /// Order: server-side refusal check, test warning with a yes/no prompt, a summary with
        /// typed SIM confirmation, then the publish call and a reread.
        /// </summary>
        private void Publicar()
        {
            DataRow oPacote = gridView_Pacotes.GetFocusedDataRow();
            if (oPacote == null || !uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) { return; }

            int siPacote = Convert.ToInt32(oPacote["cupds_id"]);

            string sRecusa, sAviso;
            try
            {
                // Both checks run before any prompt; an exception in either stops the command with
                // nothing published.
                sRecusa = myPacotes.Validar_Publicacao(siPacote);
                sAviso = myPacotes.Aviso_Teste(siPacote);
            }
            catch (Exception e) { Exibir_Falha(e, "conferir o pacote"); return; }

            // Any non-empty refusal text blocks publishing, with no way to override it here.
            if (!string.IsNullOrEmpty(sRecusa))
            {
                Mensagem.Exibir_Aviso(string.Format("O pacote {0} não pode ser publicado:\n\n{1}", siPacote, sRecusa), this);
                return;
            }

            // Havendo aviso sobre o teste, o pacote não fica travado, mas pede confirmação
            if (!string.IsNullOrEmpty(sAviso) && Mensagem.Exibir_Pergunta_Sim_Nao(sAviso + "\n\nPublicar assim mesmo?", this) != DialogResult.Yes) { return; }

            StringBuilder oResumo = new StringBuilder();
            oResumo.AppendLine(string.Format("Pacote {0}, {1} item(ns).", siPacote, oPacote["Itens"]));
            if (!string.IsNullOrEmpty(sAviso)) { oResumo.AppendLine("ATENÇÃO: " + sAviso); }
            else { oResumo.AppendLine(string.Format("Último teste: {0}", oPacote["Teste_Resultado"])); }
            oResumo.AppendLine();
            oResumo.AppendLine("Publicado, ele vale para todos os clientes na próxima atualização: cada base que estiver no pacote anterior recebe este.");
            oResumo.AppendLine("Depois de publicado, os itens ficam só leitura. Para corrigir, é preciso despublicar, e as bases que já o receberam não recebem a correção.");

            // Notes are added to the summary only when something remains after trimming.
            string sObservacoes = oPacote["cupds_observacoes"].ToString().Trim();
            if (sObservacoes.Length > 0)
            {
                oResumo.AppendLine();
                oResumo.AppendLine("Observações:");
                oResumo.AppendLine(sObservacoes);
            }

            // Publicar abre a atualização de todo cliente: pede SIM digitado
            if (!Confirmar_Digitado(string.Format("Para publicar o pacote {0} para todos os clientes, digite SIM.", siPacote), oResumo.ToString())) { return; }

            try
            {
                myPacotes.Publicar(siPacote);
            }
            catch (Exception e) { Exibir_Falha(e, "publicar o pacote"); return; }

            Atualizar(siPacote, null);
        }

        /// <summary>
        /// Reads how many registered bases already received the package before asking for a reason,
        /// so the summary can state that number; zero gets its own sentence.
        /// </summary>
        private void Despublicar()
        {
            DataRow oPacote = gridView_Pacotes.GetFocusedDataRow();
            if (oPacote == null) { return; }

            int siPacote = Convert.ToInt32(oPacote["cupds_id"]);

            int siBases;
            try
            {
                siBases = myPacotes.Bases_Que_Receberam(siPacote);
            }
            catch (Exception e) { Exibir_Falha(e, "conferir as bases que receberam o pacote"); return; }

            string sMotivo = DevExpress.XtraEditors.XtraInputBox.Show(
                string.Format("Motivo para despublicar o pacote {0}. Fica nas observações do pacote, com a data e o seu nome:", siPacote),
                "Despublicar Pacote", string.Empty);
            // A blank or whitespace-only reason ends the command before the typed confirmation.
            if (string.IsNullOrWhiteSpace(sMotivo)) { return; }

            StringBuilder oResumo = new StringBuilder();
            oResumo.AppendLine(string.Format("Pacote {0}, {1} item(ns).", siPacote, oPacote["Itens"]));
            oResumo.AppendLine("Motivo: " + sMotivo.Trim());
            oResumo.AppendLine();
            oResumo.AppendLine("Despublicado, ele PARA a atualização de toda base que ainda não o recebeu: o updater não aplica este pacote nem os seguintes até ele ser publicado de novo. Corrija e publique logo.");
            oResumo.AppendLine();
            oResumo.AppendLine(siBases == 0
                ? "Nenhuma base registrada recebeu este pacote ainda."
                : string.Format("{0} base(s) registrada(s) já receberam este pacote e NÃO recebem a correção. Para elas, a correção precisa ir num pacote novo.", siBases));
            oResumo.AppendLine("Bases atualizadas pelo updater antigo não têm registro: o número real pode ser maior.");

            if (!Confirmar_Digitado(string.Format("Para despublicar o pacote {0}, digite SIM.", siPacote), oResumo.ToString())) { return; }

            try
            {
                // The same trimmed reason shown in the summary is the one passed to Despublicar.
                myPacotes.Despublicar(siPacote, sMotivo.Trim());
            }
            catch (Exception e) { Exibir_Falha(e, "despublicar o pacote"); return; }

            Atualizar(siPacote, null);
        }

        // Pede a confirmação digitada; o resumo vai sem espaços no fim
        private bool Confirmar_Digitado(string sPergunta, string sResumo)
        {
            using (frmUpdater_Confirmacao oTela = new frmUpdater_Confirmacao())
            {
                // AppendLine always leaves a line break at the end of the summary, which TrimEnd
                // removes.
                oTela.Carregar(sPergunta, sResumo.TrimEnd());
                // True only when the dialog closes with OK and its Resposta_Sim is set; any other
                // result counts as a refusal.
                return oTela.ShowDialog(FindForm()) == DialogResult.OK && oTela.Resposta_Sim;
            }
        }

        /// <summary>
        /// Example: a clsUpdater_Pacote_Recusa is shown as a warning with its own message alone,
        /// while any other exception passed with "excluir o pacote" shows the error "Não foi
        /// possível excluir o pacote. " followed by the message.
        /// </summary>
        private void Exibir_Falha(Exception ex, string sAcao)
        {
            if (ex is clsUpdater_Pacote_Recusa) { Mensagem.Exibir_Aviso(ex.Message, this); return; }
            Mensagem.Exibir_Erro("Não foi possível " + sAcao + ". " + ex.Message, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout: the ribbon on top and a split with panels stacked vertically, the
        /// package grid in the upper 220 pixels and the item editor below; a format rule fills the
        /// Situacao cell yellow when it reads 'NÃO PUBLICADO'.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscUpdater_Pacotes));
            this.ribbonControl_Pacotes = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Colar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Testar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Publicar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Despublicar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Pacotes = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Pacote = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Publicacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Atualizar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainerControl_Pacotes = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Pacotes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pacotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pacote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Teste_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Teste_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uscUpdater_Pacote_Itens1 = new ValroZa.Updater.uscUpdater_Pacote_Itens();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Pacotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel1)).BeginInit();
            this.splitContainerControl_Pacotes.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel2)).BeginInit();
            this.splitContainerControl_Pacotes.Panel2.SuspendLayout();
            this.splitContainerControl_Pacotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacotes)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Pacotes
            // 
            this.ribbonControl_Pacotes.AllowMinimizeRibbon = false;
            this.ribbonControl_Pacotes.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Pacotes.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Pacotes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Pacotes.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Importar,
            this.barButtonItem_Colar,
            this.barButtonItem_Excluir,
            this.barButtonItem_Testar,
            this.barButtonItem_Publicar,
            this.barButtonItem_Despublicar,
            this.barButtonItem_Atualizar});
            this.ribbonControl_Pacotes.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Pacotes.MaxItemId = 9;
            this.ribbonControl_Pacotes.Name = "ribbonControl_Pacotes";
            this.ribbonControl_Pacotes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Pacotes});
            this.ribbonControl_Pacotes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Pacotes.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Pacotes.ShowQatLocationSelector = false;
            this.ribbonControl_Pacotes.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Pacotes.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Pacotes.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Pacotes.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo Pacote";
            this.barButtonItem_Novo.Hint = "Cria um pacote vazio, não publicado, com o próximo número";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Importar
            // 
            this.barButtonItem_Importar.Caption = "Importar SQL";
            this.barButtonItem_Importar.Hint = "Cria um pacote novo, não publicado, a partir de um arquivo .sql: cada GO separa um" +
    " item";
            this.barButtonItem_Importar.Id = 6;
            this.barButtonItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage")));
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // barButtonItem_Colar
            // 
            this.barButtonItem_Colar.Caption = "Colar SQL";
            this.barButtonItem_Colar.Hint = "Cria um pacote novo, não publicado, a partir do texto copiado no seu editor (Ctrl+" +
    "C): cada GO separa um item";
            this.barButtonItem_Colar.Id = 8;
            this.barButtonItem_Colar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Colar.ImageOptions.SvgImage")));
            this.barButtonItem_Colar.Name = "barButtonItem_Colar";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Hint = "Apaga o pacote focado e seus itens. Só pacote não publicado que nenhuma base regis" +
    "trada recebeu";
            this.barButtonItem_Excluir.Id = 2;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Publicar
            // 
            this.barButtonItem_Publicar.Caption = "Publicar";
            this.barButtonItem_Publicar.Hint = "Libera o pacote para todos os clientes na próxima atualização. Confere itens e paco" +
    "tes anteriores e pede SIM digitado";
            this.barButtonItem_Publicar.Id = 3;
            this.barButtonItem_Publicar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Publicar.ImageOptions.SvgImage")));
            this.barButtonItem_Publicar.Name = "barButtonItem_Publicar";
            // 
            // barButtonItem_Testar
            // 
            this.barButtonItem_Testar.Caption = "Testar";
            this.barButtonItem_Testar.Hint = "Roda o pacote numa cópia na estação, numa transação desfeita no fim, e mostra o r" +
    "esultado de cada item";
            this.barButtonItem_Testar.Id = 7;
            this.barButtonItem_Testar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Testar.ImageOptions.SvgImage")));
            this.barButtonItem_Testar.Name = "barButtonItem_Testar";
            // 
            // barButtonItem_Despublicar
            // 
            this.barButtonItem_Despublicar.Caption = "Despublicar";
            this.barButtonItem_Despublicar.Hint = "Uso pontual, para corrigir um script já publicado. Bases que já receberam o pacote" +
    " não recebem a correção";
            this.barButtonItem_Despublicar.Id = 4;
            this.barButtonItem_Despublicar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Despublicar.ImageOptions.SvgImage")));
            this.barButtonItem_Despublicar.Name = "barButtonItem_Despublicar";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Relê os pacotes do pool da CALTARIX Sistemas";
            this.barButtonItem_Atualizar.Id = 5;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // ribbonPage_Pacotes
            // 
            this.ribbonPage_Pacotes.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Pacote,
            this.ribbonPageGroup_Publicacao,
            this.ribbonPageGroup_Atualizar});
            this.ribbonPage_Pacotes.Name = "ribbonPage_Pacotes";
            this.ribbonPage_Pacotes.Text = "Principal";
            // 
            // ribbonPageGroup_Pacote
            // 
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Colar);
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup_Pacote.Name = "ribbonPageGroup_Pacote";
            this.ribbonPageGroup_Pacote.Text = "Pacote";
            // 
            // ribbonPageGroup_Publicacao
            // 
            this.ribbonPageGroup_Publicacao.ItemLinks.Add(this.barButtonItem_Testar);
            this.ribbonPageGroup_Publicacao.ItemLinks.Add(this.barButtonItem_Publicar);
            this.ribbonPageGroup_Publicacao.ItemLinks.Add(this.barButtonItem_Despublicar);
            this.ribbonPageGroup_Publicacao.Name = "ribbonPageGroup_Publicacao";
            this.ribbonPageGroup_Publicacao.Text = "Publicacao";
            // 
            // ribbonPageGroup_Atualizar
            // 
            this.ribbonPageGroup_Atualizar.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Atualizar.Name = "ribbonPageGroup_Atualizar";
            this.ribbonPageGroup_Atualizar.Text = "Atualizar";
            // 
            // splitContainerControl_Pacotes
            // 
            this.splitContainerControl_Pacotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Pacotes.Horizontal = false;
            this.splitContainerControl_Pacotes.Location = new System.Drawing.Point(0, 57);
            this.splitContainerControl_Pacotes.Name = "splitContainerControl_Pacotes";
            // 
            // splitContainerControl_Pacotes.Panel1
            // 
            this.splitContainerControl_Pacotes.Panel1.Controls.Add(this.gridControl_Pacotes);
            this.splitContainerControl_Pacotes.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Pacotes.Panel2
            // 
            this.splitContainerControl_Pacotes.Panel2.Controls.Add(this.uscUpdater_Pacote_Itens1);
            this.splitContainerControl_Pacotes.Panel2.Text = "Panel2";
            this.splitContainerControl_Pacotes.Size = new System.Drawing.Size(1100, 643);
            this.splitContainerControl_Pacotes.SplitterPosition = 220;
            this.splitContainerControl_Pacotes.TabIndex = 1;
            // 
            // gridControl_Pacotes
            // 
            this.gridControl_Pacotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Pacotes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Pacotes.MainView = this.gridView_Pacotes;
            this.gridControl_Pacotes.Name = "gridControl_Pacotes";
            this.gridControl_Pacotes.Size = new System.Drawing.Size(1100, 220);
            this.gridControl_Pacotes.TabIndex = 0;
            this.gridControl_Pacotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pacotes});
            // 
            // gridView_Pacotes
            // 
            this.gridView_Pacotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pacote,
            this.gridColumn_Data,
            this.gridColumn_Tecnico,
            this.gridColumn_Situacao,
            this.gridColumn_Itens,
            this.gridColumn_Teste_Data,
            this.gridColumn_Teste_Resultado,
            this.gridColumn_Observacoes});
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            gridFormatRule1.Column = this.gridColumn_Situacao;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule1.Name = "Format_Nao_Publicado";
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            formatConditionRuleExpression1.Expression = "[Situacao] = \'NÃO PUBLICADO\'";
            formatConditionRuleExpression1.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_Pacotes.FormatRules.Add(gridFormatRule1);
            this.gridView_Pacotes.GridControl = this.gridControl_Pacotes;
            this.gridView_Pacotes.Name = "gridView_Pacotes";
            this.gridView_Pacotes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Pacote
            // 
            this.gridColumn_Pacote.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pacote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pacote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote.Caption = "Pacote";
            this.gridColumn_Pacote.FieldName = "cupds_id";
            this.gridColumn_Pacote.Name = "gridColumn_Pacote";
            this.gridColumn_Pacote.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pacote.Visible = true;
            this.gridColumn_Pacote.VisibleIndex = 0;
            this.gridColumn_Pacote.Width = 60;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "cupds_data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 110;
            // 
            // gridColumn_Tecnico
            // 
            this.gridColumn_Tecnico.Caption = "Técnico";
            this.gridColumn_Tecnico.FieldName = "Tecnico";
            this.gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            this.gridColumn_Tecnico.Visible = true;
            this.gridColumn_Tecnico.VisibleIndex = 2;
            this.gridColumn_Tecnico.Width = 120;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 3;
            this.gridColumn_Situacao.Width = 110;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.Caption = "Itens";
            this.gridColumn_Itens.FieldName = "Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.OptionsColumn.FixedWidth = true;
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 4;
            this.gridColumn_Itens.Width = 50;
            // 
            // gridColumn_Teste_Data
            // 
            this.gridColumn_Teste_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Teste_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Teste_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Teste_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Teste_Data.Caption = "Testado em";
            this.gridColumn_Teste_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Teste_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Teste_Data.FieldName = "cupds_teste_data";
            this.gridColumn_Teste_Data.Name = "gridColumn_Teste_Data";
            this.gridColumn_Teste_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Teste_Data.Visible = true;
            this.gridColumn_Teste_Data.VisibleIndex = 5;
            this.gridColumn_Teste_Data.Width = 105;
            // 
            // gridColumn_Teste_Resultado
            // 
            this.gridColumn_Teste_Resultado.Caption = "Resultado do Teste";
            this.gridColumn_Teste_Resultado.FieldName = "Teste_Resultado";
            this.gridColumn_Teste_Resultado.Name = "gridColumn_Teste_Resultado";
            this.gridColumn_Teste_Resultado.Visible = true;
            this.gridColumn_Teste_Resultado.VisibleIndex = 6;
            this.gridColumn_Teste_Resultado.Width = 300;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "cupds_observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 7;
            this.gridColumn_Observacoes.Width = 500;
            // 
            // uscUpdater_Pacote_Itens1
            // 
            this.uscUpdater_Pacote_Itens1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscUpdater_Pacote_Itens1.Location = new System.Drawing.Point(0, 0);
            this.uscUpdater_Pacote_Itens1.Name = "uscUpdater_Pacote_Itens1";
            this.uscUpdater_Pacote_Itens1.Size = new System.Drawing.Size(1100, 413);
            this.uscUpdater_Pacote_Itens1.TabIndex = 0;
            // 
            // uscUpdater_Pacotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Pacotes);
            this.Controls.Add(this.ribbonControl_Pacotes);
            this.Name = "uscUpdater_Pacotes";
            this.Size = new System.Drawing.Size(1100, 700);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Pacotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel1)).EndInit();
            this.splitContainerControl_Pacotes.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel2)).EndInit();
            this.splitContainerControl_Pacotes.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes)).EndInit();
            this.splitContainerControl_Pacotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
