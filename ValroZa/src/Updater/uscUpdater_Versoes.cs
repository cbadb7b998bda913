/*
 * Shows the version rows returned by clsUpdater_Versoes.Listar in a read-only grid, opens an
 * execution log on a cell double-click, and lets managers hide or re-show rows. Carregar runs the
 * first load once; after that, reloads come from the Atualizar button or the "show all" toggle.
 * Once Habilitar_Gerencia has run, Gerenciar_Ribbon recomputes the enabled state of the two
 * management buttons after each focus change, selection change and successful reload. Ocultar and
 * Reexibir filter the chosen rows, ask the user to confirm, and pass a per-row action to Gravar.
 * Gravar writes the rows one at a time and then reloads, even when a write fails.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace ValroZa.Updater
{
    /// <summary>
    /// Painel das versões das bases gravadas pelo updater do BrinoBex. Todos os usuários enxergam;
    /// os botões de ocultação só aparecem para os gerentes (Habilitar_Gerencia).
    /// </summary>
    public partial class uscUpdater_Versoes : XtraUserControl
    {
        private RibbonControl ribbonControl_Versoes;
        private BarButtonItem barButtonItem_Atualizar;
        private BarCheckItem barCheckItem_Todos;
        private BarButtonItem barButtonItem_Ocultar;
        private BarButtonItem barButtonItem_Reexibir;
        private RibbonPageGroup ribbonPageGroup_Gerencia;
        private RibbonPage ribbonPage_Versoes;
        private RibbonPageGroup ribbonPageGroup_Lista;
        private GridControl gridControl_Versoes;
        private GridView gridView_Versoes;
        private GridColumn gridColumn_Contrato;
        private GridColumn gridColumn_Cliente;
        private GridColumn gridColumn_Banco;
        private GridColumn gridColumn_Servidor;
        private GridColumn gridColumn_Origem;
        private GridColumn gridColumn_Versao;
        private GridColumn gridColumn_Disponivel;
        private GridColumn gridColumn_Pendentes;
        private GridColumn gridColumn_Ultima_Atualizacao;
        private GridColumn gridColumn_Tecnico;
        private GridColumn gridColumn_Resultado;
        private GridColumn gridColumn_SQL_Server;
        private GridColumn gridColumn_Compatibilidade;
        private GridColumn gridColumn_Ultimo_Backup;
        private GridColumn gridColumn_Ultimo_Relato;
        private GridColumn gridColumn_SQL_Abaixo_2017;
        private GridColumn gridColumn_Backup_Antigo;
        private GridColumn gridColumn_Relato_Antigo;
        private GridColumn gridColumn_Ocultacao;
        /// <summary>
        /// Set before the first Atualizar so Carregar triggers at most one load; later reloads come
        /// only from the ribbon items or from Gravar.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Only Habilitar_Gerencia sets this and nothing resets it; while it is false,
        /// Gerenciar_Ribbon works on an empty list and leaves both management buttons disabled.
        /// </summary>
        private bool myGerencia = false;

        /// <summary>
        /// Inicializa o painel.
        /// </summary>
        public uscUpdater_Versoes()
            : base()
        {
            this.InitializeComponent();

            ExtGridView.GridView_Atributos objGridview = new ExtGridView.GridView_Atributos()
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
                Exibir_Painel_Busca = true,
            };
            gridView_Versoes.CALTARIX_Ajustar_UI(objGridview);

            this.barButtonItem_Atualizar.ItemClick += delegate(object s, ItemClickEventArgs e) { this.Atualizar(); };
            // Toggling the check item reloads at once, so the grid always matches the Checked
            // value that Atualizar passes to Listar.
            this.barCheckItem_Todos.CheckedChanged += delegate(object s, ItemClickEventArgs e) { this.Atualizar(); };
            this.barButtonItem_Ocultar.ItemClick += delegate(object s, ItemClickEventArgs e) { this.Ocultar(); };
            this.barButtonItem_Reexibir.ItemClick += delegate(object s, ItemClickEventArgs e) { this.Reexibir(); };

            // Selecionadas falls back to the focused row when nothing is selected, so moving the
            // focus can change which buttons should be enabled.
            this.gridView_Versoes.FocusedRowChanged += delegate(object s, FocusedRowChangedEventArgs e) { this.Gerenciar_Ribbon(); };
            this.gridView_Versoes.DoubleClick += delegate(object s, EventArgs e)
            {
                // Control.MousePosition is in screen coordinates and is converted to grid client
                // coordinates for the hit test; only double-clicks on a data cell open a log,
                // while headers, the filter row and empty space are ignored.
                GridHitInfo objInfo = this.gridView_Versoes.CalcHitInfo(this.gridControl_Versoes.PointToClient(Control.MousePosition));
                if (objInfo.InRowCell)
                    this.Abrir_Log(this.gridView_Versoes.GetDataRow(objInfo.RowHandle));
            };
        }

        /// <summary>
        /// Carrega as versões uma única vez.
        /// </summary>
        internal void Carregar()
        {
            if (this.myCarregado)
                return;

            // The flag is raised before loading, so a failed first load is not retried by a later
            // Carregar; the user has to press Atualizar.
            this.myCarregado = true;
            this.Atualizar();
        }

        /// <summary>
        /// Habilita a ocultação de bases (gerentes).
        /// </summary>
        internal void Habilitar_Gerencia()
        {
            this.myGerencia = true;
            this.barButtonItem_Ocultar.Visibility = BarItemVisibility.Always;
            this.barButtonItem_Reexibir.Visibility = BarItemVisibility.Always;
            this.gridView_Versoes.OptionsSelection.MultiSelect = true;
            this.gridView_Versoes.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

            // SelectionChanged is hooked here, once multi-select is on, and the call right after
            // sets the buttons for the grid's current state.
            this.gridView_Versoes.SelectionChanged += delegate(object s, DevExpress.Data.SelectionChangedEventArgs e) { this.Gerenciar_Ribbon(); };
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Linhas selecionadas no grid; se nenhuma estiver selecionada, vale a linha focada.
        /// </summary>
        private List<DataRow> Selecionadas()
        {
            // Negative handles are not data rows and are dropped, as are null rows; for example,
            // selected handles {-1, 3, 5} give the rows at 3 and 5. If the list ends up empty, the
            // focused row is used instead.
            List<DataRow> listLinhas = this.gridView_Versoes.GetSelectedRows()
                                                            .Where(x => x >= 0)
                                                            .Select(x => this.gridView_Versoes.GetDataRow(x))
                                                            .Where(x => x != null)
                                                            .ToList();

            DataRow drFocada = this.gridView_Versoes.GetFocusedDataRow();
            if (listLinhas.Count == 0 && drFocada != null)
                listLinhas.Add(drFocada);

            return listLinhas;
        }

        private static bool Oculta(DataRow drRow)
        {
            // Every row must hold a value in the Oculta column that converts to bool;
            // Convert.ToBoolean throws on DBNull.
            return Convert.ToBoolean(drRow["Oculta"]);
        }

        /// <summary>
        /// Habilita a ocultação conforme as linhas selecionadas: Ocultar pede ao menos uma visível,
        /// Reexibir ao menos uma oculta.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Both gates must hold, being a manager and Ocultacao_Disponivel. Otherwise the list
            // is empty, Any returns false and both buttons are disabled. Example: with one hidden
            // and two visible rows selected, both buttons are enabled.
            List<DataRow> listLinhas = this.myGerencia && clsUpdater_Versoes.Ocultacao_Disponivel ? this.Selecionadas() : new List<DataRow>();

            this.barButtonItem_Ocultar.Enabled = listLinhas.Any(x => !Oculta(x));
            this.barButtonItem_Reexibir.Enabled = listLinhas.Any(x => Oculta(x));
        }

        /// <summary>
        /// Relê as versões gravadas pelo updater no servidor da CALTARIX Sistemas.
        /// </summary>
        private void Atualizar()
        {
            // Each start of work is paired with a rest call on both exit paths. On failure the
            // grid keeps its previous DataSource, and the buttons are recomputed only after a
            // successful load.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                this.gridControl_Versoes.DataSource = clsUpdater_Versoes.Listar(this.barCheckItem_Todos.Checked);
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Mensagem.Exibir_Erro("Não foi possível ler as versões das bases no servidor da CALTARIX Sistemas. " + ex.Message, this);
                return;
            }

            this.CALTARIX_Trabalho_Descansar();
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Oculta as bases selecionadas (ou a focada). O mesmo motivo vale para todas as selecionadas.
        /// </summary>
        private void Ocultar()
        {
            List<DataRow> listLinhas = this.Selecionadas().Where(x => !Oculta(x)).ToList();
            if (listLinhas.Count == 0)
                return;

            // A single row is named by base, server and client; several rows are named only by
            // their count.
            string sAlvo = listLinhas.Count == 1
                         ? string.Format("a base {0} em {1} de {2}", listLinhas[0]["Banco"], listLinhas[0]["Servidor"], listLinhas[0]["Cliente"])
                         : string.Format("as {0} bases selecionadas", listLinhas.Count);
            string sMotivo = DevExpress.XtraEditors.XtraInputBox.Show("Motivo para ocultar " + sAlvo + " (por exemplo, o cliente trocou de servidor). O mesmo motivo vale para todas. Elas voltam sozinhas se tiverem atividade depois:", "Ocultar Bases", string.Empty);
            // Cancel or a blank reason aborts without writing anything. The trimmed reason is
            // applied to every row.
            if (string.IsNullOrWhiteSpace(sMotivo))
                return;

            // Each base is identified by conts_id, Servidor and Banco; conts_id must convert to
            // int.
            this.Gravar(listLinhas, x => clsUpdater_Versoes.Ocultar(Convert.ToInt32(x["conts_id"]), x["Servidor"].ToString(), x["Banco"].ToString(), sMotivo.Trim()));
        }

        /// <summary>
        /// Volta a exibir as bases selecionadas (ou a focada).
        /// </summary>
        private void Reexibir()
        {
            List<DataRow> listLinhas = this.Selecionadas().Where(x => Oculta(x)).ToList();
            if (listLinhas.Count == 0)
                return;

            string sAlvo = listLinhas.Count == 1
                         ? string.Format("a base {0} em {1} de {2}", listLinhas[0]["Banco"], listLinhas[0]["Servidor"], listLinhas[0]["Cliente"])
                         : string.Format("as {0} bases ocultas selecionadas", listLinhas.Count);
            // Any answer other than Yes aborts without writing.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Voltar a mostrar " + sAlvo + "?", this) != DialogResult.Yes)
                return;

            this.Gravar(listLinhas, x => clsUpdater_Versoes.Reexibir(Convert.ToInt32(x["conts_id"]), x["Servidor"].ToString(), x["Banco"].ToString()));
        }

        /// <summary>
        /// Executa a ação em cada linha e relê logo em seguida para a tela refletir cada clique.
        /// </summary>
        private void Gravar(List<DataRow> listLinhas, Action<DataRow> objAcao)
        {
            // Rows are written one after another with no rollback, so after a failure the first
            // iOk writes stay in place; for example, the message reads "3 de 5" when the fourth
            // row throws.
            int iOk = 0;

            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                foreach (DataRow drRow in listLinhas)
                {
                    objAcao(drRow);
                    iOk++;
                }
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Mensagem.Exibir_Erro(string.Format("Não foi possível gravar no servidor da CALTARIX Sistemas. {0} de {1} bases foram gravadas antes do erro. {2}", iOk, listLinhas.Count, ex.Message), this);
                // Reloading after an error makes the grid show the rows that were written before
                // the failure.
                this.Atualizar();
                return;
            }

            this.CALTARIX_Trabalho_Descansar();
            this.Atualizar();
        }

        /// <summary>
        /// Abre o log da execução da base.
        /// </summary>
        private void Abrir_Log(DataRow drRow)
        {
            // A null Execucao means the base has no recorded run, so there is no log to fetch; a
            // null row gets the same warning.
            if (drRow == null || drRow["Execucao"] == DBNull.Value)
            {
                Mensagem.Exibir_Aviso("Esta base ainda não passou pelo updater do BrinoBex: não há log de execução.", this);
                return;
            }

            string sLog;
            try
            {
                sLog = clsUpdater_Versoes.Pegar_Log(Convert.ToInt32(drRow["Execucao"]));
            }
            catch (Exception ex)
            {
                Mensagem.Exibir_Erro(string.Format("Não foi possível ler o log da execução {0}. {1}", drRow["Execucao"], ex.Message), this);
                return;
            }

            // The form opens modally, owned by the containing form, and the using block disposes
            // it once the dialog closes.
            using (frmUpdater_Script frmForm = new frmUpdater_Script())
            {
                frmForm.Carregar_Texto(string.Format("Execução {0}: {1} de {2}", drRow["Execucao"], drRow["Banco"], drRow["Cliente"]), sLog);
                frmForm.ShowDialog(this.FindForm());
            }
        }
    }
}
