/*
 * Lists the update packages of one target, either the database or the repository, in the upper
 * grid and shows the focused package's items in the embedded items control below. The ribbon
 * buttons create, import, delete, test, publish and unpublish packages through the single
 * clsUpdater_Pacotes instance, whose Destino selects the target. Each successful change ends in
 * Atualizar, which rereads the list and refocuses by package id. Most actions first call
 * Confirmar_Saida on the items control so pending item edits are not dropped silently. The flags
 * myCarregando and myVoltando_Destino keep the grid and combo handlers from reacting to changes
 * the code makes itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

// Aba "Pacotes": fila publicada de pacotes de script. Uma tela para montar o pacote de correção e pôr
// para todo cliente, com testes e publicação auditados. Abre sempre no banco de dados; trocar o Destino
// escolhe entre os pacotes do banco de dados e os do repositório.
namespace ValroZa.Updater
{
    public partial class uscUpdater_Pacotes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Service object shared by every list and change call. Its Destino is the state that
        /// Repositorio, Do_Destino and the ribbon read. Switching it anywhere but Trocar_Destino
        /// would leave the items control, caption and columns out of step.
        /// </summary>
        private readonly clsUpdater_Pacotes myPacotes = new clsUpdater_Pacotes();
        /// <summary>
        /// Guards the Load handler so the first list read happens only once, even if Load is raised
        /// again.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// True while Atualizar swaps the data source and moves focus. FocusedRowChanged and
        /// BeforeLeaveRow skip their work then, so intermediate rows are neither loaded nor asked
        /// to confirm leaving.
        /// </summary>
        private bool myCarregando;
        // Volta do combo não reentra no troque de destino.
        private bool myVoltando_Destino;

        /// <summary>
        /// True when the service targets the repository. It drives the grid caption, hides the test
        /// columns and disables Testar.
        /// </summary>
        private bool Repositorio
        {
            get { return myPacotes.Destino == eUpdater_Alvo.Repositorio; }
        }

        // Texto dos avisos e das perguntas, para a pessoa saber se está no banco da base ou no do repositório.
        private string Do_Destino
        {
            get { if (Repositorio) return "do repositório"; return "do banco de dados"; }
        }

        public uscUpdater_Pacotes()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Value 0 selects the "Banco de dados" combo entry. It is set before the handler below
            // is attached, so it does not run Trocar_Destino.
            barEditItem_Destino.EditValue = 0;
            barEditItem_Destino.EditValueChanged += new EventHandler((object s, EventArgs e) =>
            {
                Trocar_Destino();
            });

            this.Load += new EventHandler((object s, EventArgs e) =>
            {
                if (myCarregado) return;
                myCarregado = true;
                Atualizar(null);
            });

            // Each user focus change reloads the items panel for the new row. During Atualizar
            // this is skipped, because Atualizar loads once itself after refocusing.
            gridView_Pacotes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler((object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) =>
            {
                if (myCarregando) return;
                Carregar_Pacote(null);
            });

            // Vetoes leaving the row when Confirmar_Saida on the items control returns false, so
            // unsaved item edits keep the current package focused.
            gridView_Pacotes.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler((object s, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e) =>
            {
                if (myCarregando) return;
                e.Allow = uscUpdater_Pacote_Itens1.Confirmar_Saida(true);
            });

            // When the items control reports a change, the list is reread keeping the focused
            // package. The item id in the event args is refocused when present; any other
            // EventArgs gives null.
            uscUpdater_Pacote_Itens1.CALTARIX_Pacote_Alterado += new EventHandler((object s, EventArgs e) =>
            {
                Atualizar((e as clsUpdater_Pacote_Alterado_EventArgs)?.Item_Foco);
            });

            barButtonItem_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) => { Novo(); });
            barButtonItem_Importar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) => { Importar(false); });
            barButtonItem_Colar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) => { Importar(true); });
            barButtonItem_Excluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) => { Excluir(); });
            barButtonItem_Testar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) => { Testar(); });
            barButtonItem_Publicar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) => { Publicar(); });
            barButtonItem_Despublicar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) => { Despublicar(); });
            barButtonItem_Atualizar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object s, DevExpress.XtraBars.ItemClickEventArgs e) =>
            {
                // Atualizar replaces the items panel, so pending item edits are confirmed first.
                if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) return;
                Atualizar(null);
            });
        }

        private void Inicializar_Componentes()
        {
            // Read-only grid with auto filter row, search panel, zebra rows and no group panel or
            // footer.
            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Pacotes, Atributos);

            // Caption, test columns and button states are set from the initial target before any
            // data is read.
            Ajustar_Destino();
            Gerenciar_Ribbon();
        }

        private void Trocar_Destino()
        {
            if (myVoltando_Destino) return;
            // Combo value 1 means repository; null or any other value means database.
            eUpdater_Alvo Destino = (barEditItem_Destino.EditValue != null && Convert.ToInt32(barEditItem_Destino.EditValue) == 1) ? eUpdater_Alvo.Repositorio : eUpdater_Alvo.Banco;
            // Re-selecting the current target does nothing.
            if (Destino == myPacotes.Destino) return;

            if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false))
            {
                // If the user keeps pending edits, the combo is put back to the current target.
                // The flag stops that assignment from re-entering this method through
                // EditValueChanged.
                myVoltando_Destino = true;
                try { barEditItem_Destino.EditValue = (int)myPacotes.Destino; }
                finally { myVoltando_Destino = false; }
                return;
            }

            // The service and the items control switch together, then the caption and columns. The
            // reload passes no package to refocus, since the list now comes from the other target.
            myPacotes.Destino = Destino;
            uscUpdater_Pacote_Itens1.Destino = Destino;
            Ajustar_Destino();
            Atualizar(null, null);
        }

        private void Ajustar_Destino()
        {
            gridView_Pacotes.ViewCaption = Repositorio ? "Pacotes do REPOSITÓRIO" : "Pacotes do BANCO DE DADOS";
            // VisibleIndex -1 hides the test date and result columns for the repository. For the
            // database they return to positions 5 and 6, the order set in the designer.
            gridColumn_Teste_Data.VisibleIndex = Repositorio ? -1 : 5;
            gridColumn_Teste_Resultado.VisibleIndex = Repositorio ? -1 : 6;
        }

        private void Atualizar(int? iItem_Foco)
        {
            // Reload keeping the currently focused package, or none if the grid is empty.
            Atualizar(Pacote_Focado(), iItem_Foco);
        }

        // Relê os pacotes. O foco vai para o pacote (cupds_id), não para a linha do grid.
        private void Atualizar(int? iPacote_Foco, int? iItem_Foco)
        {
            ExtControl.CALTARIX_Trabalho_Iniciar(this);
            try
            {
                // The list is read before myCarregando is set, so a failing read leaves the grid
                // and the flag as they were.
                DataTable Itens = myPacotes.Listar();
                myCarregando = true;
                try
                {
                    // Replacing DataSource moves focus and raises FocusedRowChanged, which the
                    // flag suppresses.
                    gridControl_Pacotes.DataSource = Itens;
                    if (iPacote_Foco != null)
                    {
                        // Linear scan over the rows the view shows, matching cupds_id. For
                        // example, with rows 14, 13, 12 and iPacote_Foco 12, focus goes to row 2.
                        // If the package is filtered out or gone, focus stays where the data
                        // source left it.
                        for (int iLinha = 0; iLinha < gridView_Pacotes.RowCount; iLinha++)
                        {
                            if (Convert.ToInt32(gridView_Pacotes.GetRowCellValue(iLinha, "cupds_id")) == iPacote_Foco.Value)
                            {
                                gridView_Pacotes.FocusedRowHandle = iLinha;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    myCarregando = false;
                }
                // Items load once, after the flag is cleared, for whichever row ended up focused.
                Carregar_Pacote(iItem_Foco);
            }
            catch (Exception ex)
            {
                // Errors from reading the list land here; Carregar_Pacote reports its own.
                Util.Mensagem.Exibir_Erro("Não foi possível ler os pacotes do pool da CALTARIX Sistemas. " + ex.Message, this);
            }
            finally
            {
                // Busy state is released on success and failure alike.
                ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
        }

        private void Carregar_Pacote(int? iItem_Foco)
        {
            DataRow Linha = gridView_Pacotes.GetFocusedDataRow();
            try
            {
                // With no focused row the panel is cleared with a null package, published true and
                // empty notes.
                if (Linha == null)
                    uscUpdater_Pacote_Itens1.Carregar(null, true, string.Empty, null);
                else
                    uscUpdater_Pacote_Itens1.Carregar(
                        Convert.ToInt32(Linha["cupds_id"]),
                        Convert.ToBoolean(Linha["cupds_publicado"]),
                        Linha["cupds_observacoes"].ToString(),
                        iItem_Foco);
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Não foi possível ler os itens do pacote. " + ex.Message, this);
            }
            // The ribbon is refreshed even when the items failed to load, since button states
            // depend only on the focused row.
            Gerenciar_Ribbon();
        }

        private int? Pacote_Focado()
        {
            DataRow Linha = gridView_Pacotes.GetFocusedDataRow();
            if (Linha == null) return null;
            // Id of the focused package, or null when the grid has no focused data row.
            return Convert.ToInt32(Linha["cupds_id"]);
        }

        private void Gerenciar_Ribbon()
        {
            DataRow Linha = gridView_Pacotes.GetFocusedDataRow();
            // For example, a published row in the database enables only Despublicar. With no row,
            // all four buttons are disabled. Novo, Importar, Colar and Atualizar are never touched
            // here.
            bool Publicado = (Linha != null) && Convert.ToBoolean(Linha["cupds_publicado"]);
            barButtonItem_Excluir.Enabled = (Linha != null) && !Publicado;
            barButtonItem_Testar.Enabled = (Linha != null) && !Publicado && !Repositorio;
            barButtonItem_Publicar.Enabled = (Linha != null) && !Publicado;
            barButtonItem_Despublicar.Enabled = (Linha != null) && Publicado;
        }

        // Novo pacote, vazio e não publicado, com o próximo número do destino.
        private void Novo()
        {
            if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Criar um pacote novo " + Do_Destino + ", vazio e não publicado?", this) != DialogResult.Yes) return;

            int iPacote;

            // Criar with empty notes returns the new package id, which the reload then focuses.
            try { iPacote = myPacotes.Criar(string.Empty); }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "criar o pacote");
                return;
            }
            Atualizar(iPacote, null);
        }

        // Montar o pacote a partir do arquivo ou do texto colado: o técnico desmarca os lotes que não entram.
        private void Importar(bool bColar)
        {
            if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) return;

            // Colar reads pasted text and Escolher picks a file; null means the user cancelled.
            clsUpdater_Importacao Arquivo = bColar ? clsUpdater_Importacao.Colar(FindForm()) : clsUpdater_Importacao.Escolher(FindForm());
            if (Arquivo == null) return;

            List<string> Lotes;
            int iPacote;

            using (frmUpdater_Importacao f = new frmUpdater_Importacao())
            {
                f.Carregar(Arquivo);
                if (f.ShowDialog(FindForm()) != DialogResult.OK) return;
                // The marked batches are read before the dialog is disposed, and cancelling the
                // dialog creates nothing.
                Lotes = f.Lotes_Marcados;
            }

            ExtControl.CALTARIX_Trabalho_Iniciar(this);
            // The notes record the source name and the current time as dd/MM/yyyy HH:mm.
            try { iPacote = myPacotes.Criar("Importado de " + Arquivo.Nome + " em " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"), Lotes); }
            catch (Exception ex)
            {
                // Busy state is released before the failure message so the box is not shown under
                // the busy indicator.
                ExtControl.CALTARIX_Trabalho_Descansar(this);
                Exibir_Falha(ex, "importar o arquivo");
                return;
            }
            ExtControl.CALTARIX_Trabalho_Descansar(this);

            Atualizar(iPacote, null);
            // The count shown is the number of batches marked in the dialog.
            Util.Mensagem.Exibir_Informacao("Pacote " + iPacote.ToString()
                + " " + Do_Destino
                + " criado com " + Lotes.Count.ToString() + " item(ns), não publicado.\n\nConfira os itens e publique quando estiver pronto.", this);
        }

        private void Excluir()
        {
            DataRow Linha = gridView_Pacotes.GetFocusedDataRow();
            if (Linha == null) return;

            int iPacote_Excluir = Convert.ToInt32(Linha["cupds_id"]);

            // The item count comes from the row's Itens column as already loaded in the grid.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Excluir o pacote " + iPacote_Excluir.ToString() + " " + Do_Destino
                + " e seus " + Linha["Itens"].ToString() + " item(ns)?\n\nNão dá para desfazer.", this) != DialogResult.Yes) return;

            try
            {
                myPacotes.Excluir(iPacote_Excluir);
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "excluir o pacote");
                return;
            }
            // The panel is cleared first so it does not keep showing the deleted package. The
            // reload then has no package to refocus.
            uscUpdater_Pacote_Itens1.Carregar(null, true, string.Empty, null);
            Atualizar(null, null);
        }

        // Roda o pacote numa cópia na estação e relê os pacotes quando o teste rodou.
        private void Testar()
        {
            DataRow Linha = gridView_Pacotes.GetFocusedDataRow();
            if (Linha == null) return;
            if (!uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) return;

            int iPacote = Convert.ToInt32(Linha["cupds_id"]);
            bool Testou;
            using (frmUpdater_Teste f = new frmUpdater_Teste())
            {
                // The test runs inside the dialog. The list is reread only when Testou is set, so
                // the test date and result columns pick up the new run.
                f.Carregar(iPacote);
                f.ShowDialog(FindForm());
                Testou = f.Testou;
            }
            if (Testou) Atualizar(iPacote, null);
        }

        // Confere o pacote e o teste antes de soltar, e pede SIM digitado.
        private void Publicar()
        {
            DataRow Linha = gridView_Pacotes.GetFocusedDataRow();
            // A missing row or kept pending edits end the action before anything is read.
            if (Linha == null || !uscUpdater_Pacote_Itens1.Confirmar_Saida(false)) return;

            int iPacote = Convert.ToInt32(Linha["cupds_id"]);
            string sAviso_Publicar;
            string sAviso_Teste;

            try
            {
                // Both checks are read before any prompt. A non-empty Validar_Publicacao text
                // blocks publishing outright, while a non-empty Aviso_Teste only asks.
                sAviso_Publicar = myPacotes.Validar_Publicacao(iPacote);
                sAviso_Teste = myPacotes.Aviso_Teste(iPacote);
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "conferir o pacote");
                return;
            }

            if (!string.IsNullOrEmpty(sAviso_Publicar))
            {
                Util.Mensagem.Exibir_Aviso("O pacote " + iPacote.ToString() + " " + Do_Destino + " não pode ser publicado:"
                    + "\n\n" + sAviso_Publicar, this);
                return;
            }
            if (!string.IsNullOrEmpty(sAviso_Teste) && Util.Mensagem.Exibir_Pergunta_Sim_Nao(sAviso_Teste + "\n\nPublicar assim mesmo?", this) != DialogResult.Yes) return;

            StringBuilder Resumo = new StringBuilder();
            Resumo.AppendLine("Pacote " + iPacote.ToString() + " " + Do_Destino.ToUpper() + ", " + Linha["Itens"].ToString() + " item(ns).");
            // For the repository, the summary leaves out any test message and points to the
            // RalviVo simulation instead.
            if (Repositorio)
            {
                Resumo.AppendLine("Pacote de repositório não tem teste numa cópia na estação. Confira os itens na simulação do RalviVo antes.");
            }
            else if (!string.IsNullOrEmpty(sAviso_Teste))
            {
                Resumo.AppendLine("ATENÇÃO: " + sAviso_Teste);
            }
            else
            {
                // With no test warning, the summary quotes the row's last test result.
                Resumo.AppendLine("Último teste: " + Linha["Teste_Resultado"].ToString());
            }
            Resumo.AppendLine();
            Resumo.AppendLine(Repositorio ? "Publicado, ele vale para todos os clientes na próxima atualização: cada repositório que estiver no pacote anterior recebe este." : "Publicado, ele vale para todos os clientes na próxima atualização: cada base que estiver no pacote anterior recebe este.");
            Resumo.AppendLine("Depois de publicado, os itens ficam só leitura. Para corrigir, é preciso despublicar, e as bases que já o receberam não recebem a correção.");
            // Notes are trimmed and appended only when something remains.
            string sObservacoes = Linha["cupds_observacoes"].ToString().Trim();
            if (sObservacoes.Length > 0)
            {
                Resumo.AppendLine();
                Resumo.AppendLine("Observações:");
                Resumo.AppendLine(sObservacoes);
            }

            // Publishing proceeds only after the typed SIM confirmation over this summary.
            if (!Confirmar_Digitado("Para publicar o pacote " + iPacote.ToString() + " " + Do_Destino.ToUpper() + " para todos os clientes, digite SIM.", Resumo.ToString())) return;

            try
            {
                myPacotes.Publicar(iPacote);
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "publicar o pacote");
                return;
            }
            // Reload refocusing the package so its new status shows and the ribbon flips to
            // Despublicar.
            Atualizar(iPacote, null);
        }

        // Uso pontual: despublica, conta as bases que já receberam e deixa o motivo nas observações do pacote.
        private void Despublicar()
        {
            DataRow Linha = gridView_Pacotes.GetFocusedDataRow();
            if (Linha == null) return;

            int iPacote = Convert.ToInt32(Linha["cupds_id"]);
            int iRemotos;

            try
            {
                // A negative count means no record exists, 0 means no registered receiver and a
                // positive value is the number of receivers. The summary below words each case
                // differently.
                iRemotos = myPacotes.Bases_Que_Receberam(iPacote);
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "conferir as bases que receberam o pacote");
                return;
            }

            // XtraInputBox returns the typed text; blank or whitespace-only input cancels.
            string sMotivo = DevExpress.XtraEditors.XtraInputBox.Show(
                "Motivo para despublicar o pacote " + iPacote.ToString() + " " + Do_Destino + ". Fica nas observações do pacote, com a data e o seu nome:",
                "Despublicar Pacote", string.Empty);
            if (string.IsNullOrWhiteSpace(sMotivo)) return;

            StringBuilder Resumo = new StringBuilder();
            Resumo.AppendLine("Pacote " + iPacote.ToString() + " " + Do_Destino.ToUpper() + ", " + Linha["Itens"].ToString() + " item(ns).");
            Resumo.AppendLine("Motivo: " + sMotivo.Trim());
            Resumo.AppendLine();
            Resumo.AppendLine("Despublicado, ele PARA a atualização de " + (Repositorio ? "todo repositório" : "toda base") + " que ainda não o recebeu: o updater não aplica este pacote nem os seguintes até ele ser publicado de novo. Corrija e publique logo.");
            Resumo.AppendLine();
            if (iRemotos < 0)
            {
                Resumo.AppendLine("Não há registro de quais repositórios já receberam este pacote. Os que receberam NÃO recebem a correção: para eles, ela precisa ir num pacote novo.");
            }
            else if (iRemotos == 0)
            {
                Resumo.AppendLine(Repositorio ? "Nenhum repositório registrado recebeu este pacote ainda." : "Nenhuma base registrada recebeu este pacote ainda.");
            }
            else
            {
                Resumo.AppendLine(iRemotos.ToString() + " " + (Repositorio ? "repositório(s) registrado(s)" : "base(s) registrada(s)")
                    + " já receberam este pacote e NÃO recebem a correção. A correção precisa ir num pacote novo.");
            }
            // Appended in all three cases, since the recorded count can be lower than the real
            // one.
            Resumo.AppendLine(Repositorio ? "O registro por repositório começou em 11/10/2026: o número real pode ser maior." : "Bases atualizadas pelo updater antigo não têm registro: o número real pode ser maior.");

            if (!Confirmar_Digitado("Para despublicar o pacote " + iPacote.ToString() + " " + Do_Destino.ToUpper() + ", digite SIM.", Resumo.ToString())) return;

            try
            {
                // The reason is trimmed here, as it was in the summary.
                myPacotes.Despublicar(iPacote, sMotivo.Trim());
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "despublicar o pacote");
                return;
            }
            Atualizar(iPacote, null);
        }

        private bool Confirmar_Digitado(string sPergunta, string sResumo)
        {
            using (frmUpdater_Confirmacao f = new frmUpdater_Confirmacao())
            {
                f.Carregar(sPergunta, sResumo.TrimEnd());
                // True only when the dialog returns OK and Resposta_Sim is set; closing it, or OK
                // without that answer, gives false. Trailing newlines of the summary are trimmed
                // first.
                return f.ShowDialog(FindForm()) == DialogResult.OK && f.Resposta_Sim;
            }
        }

        private void Exibir_Falha(Exception ex, string sAcao)
        {
            // A clsUpdater_Pacote_Recusa is shown as a warning with its own message. Other
            // exceptions are shown as errors prefixed with the action, for example "Não foi
            // possível criar o pacote. " followed by the message.
            if (ex is clsUpdater_Pacote_Recusa)
                Util.Mensagem.Exibir_Aviso(ex.Message, this);
            else
                Util.Mensagem.Exibir_Erro("Não foi possível " + sAcao + ". " + ex.Message, this);
        }
    }
}
