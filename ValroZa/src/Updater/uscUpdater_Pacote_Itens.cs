/*
 * Hosts a package's notes and an ordered list of items, with the focused item's fields shown in
 * the embedded item editor on the right. Data goes from the grid to the item editor in
 * Carregar_Item, and writes go through myPacotes in Salvar, Adicionar, Remover and Mover. After a
 * successful write Avisar_Alteracao either raises CALTARIX_Pacote_Alterado or reloads the list
 * itself. The myCarregando flag is raised around every programmatic change to the grid or memo so
 * that the focus, leave-row and edit handlers ignore those changes. Editing is possible only while
 * a package is loaded and not published.
 */
namespace ValroZa.Updater
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using BriveVan.Componentes.Extensoes;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using Util;

    public partial class uscUpdater_Pacote_Itens : XtraUserControl
    {
        /// <summary>
        /// The single data-access object for this control; every read and write goes through it,
        /// and Destino forwards to it.
        /// </summary>
        private readonly clsUpdater_Pacotes myPacotes = new clsUpdater_Pacotes();

        /// <summary>
        /// Null when no package is loaded; Editavel is then false, so the .Value reads in the write
        /// paths are reached only when it has a value.
        /// </summary>
        private int? myPacote;

        // Alterado = o memo OU o item
        private bool myObservacoes_Alteradas;

        // texto das observações como está gravado, para restaurar ao descartar
        private string myObservacoes_Gravadas = string.Empty;

        /// <summary>
        /// Starts true so that Editavel is false and the ribbon is disabled until Carregar supplies
        /// the real state.
        /// </summary>
        private bool myPublicado = true;

        /// <summary>
        /// Makes the contract list load only once, on the first Carregar that has a package id.
        /// </summary>
        private bool myContratos_Carregados;

        /// <summary>
        /// Raised while the grid source, grid focus or memo text is set from code, so handlers
        /// treat those changes as loads and not as user edits.
        /// </summary>
        private bool myCarregando;

        public uscUpdater_Pacote_Itens()
        {
            // InitializeComponent must run first because Inicializar_Componentes and the handlers
            // below use the designer-created controls.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            // troca de item focado: carregar e reavaliar o ribbon
            this.gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                // Skipped during a reload because Atualizar_Itens calls Carregar_Item and
                // Gerenciar_Ribbon itself once the new focus is set.
                if (this.myCarregando)
                {
                    return;
                }

                this.Carregar_Item();
                this.Gerenciar_Ribbon();
            };

            // sair de um item editado sem salvar: Sim (salva) / Não (descarta) / Cancelar
            this.gridView_Itens.BeforeLeaveRow += (s, e) =>
            {
                // Reloads never prompt, and the prompt appears only when the item editor has
                // changes; a change to the notes alone does not block leaving a row.
                if (this.myCarregando || !this.uscUpdater_Pacote_Item1.Alterado)
                {
                    return;
                }

                // A false result (Cancel, a declined save or a failed save) keeps focus on the
                // edited row.
                e.Allow = this.Confirmar_Saida();
            };

            this.memoEdit_Observacoes.EditValueChanged += (s, e) =>
            {
                // Read-only or reloading states leave the change flag untouched, so setting the
                // text in Carregar or when discarding does not count as an edit.
                if (this.myCarregando || !this.Editavel)
                {
                    return;
                }

                this.myObservacoes_Alteradas = true;
                this.Gerenciar_Ribbon();
            };

            // Lets edits in the item editor enable Salvar without this control polling it.
            this.uscUpdater_Pacote_Item1.CALTARIX_Alterado += (s, e) => this.Gerenciar_Ribbon();

            this.barButtonItem_Adicionar.ItemClick += (s, e) => this.Adicionar();
            this.barButtonItem_Remover.ItemClick += (s, e) => this.Remover();
            this.barButtonItem_Subir.ItemClick += (s, e) => this.Mover(-1);
            // The direction is passed to Mover_Item as is: -1 moves the item up and 1 moves it
            // down.
            this.barButtonItem_Descer.ItemClick += (s, e) => this.Mover(1);
            this.barButtonItem_Salvar.ItemClick += (s, e) => this.Salvar();
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            this.gridView_Itens.CALTARIX_Ajustar_UI(atributos);

            // Sorting is off so the rows stay in data-source order, which is the row order that
            // Gerenciar_Ribbon uses to enable Subir and Descer.
            this.gridView_Itens.OptionsCustomization.AllowSort = false;

            this.Gerenciar_Ribbon();
        }

        // iItem_Foco: aba recarregada por causa de uma gravação não volta para o topo
        internal void Carregar(int? iPacote, bool bPublicado, string sObservacoes, int? iItem_Foco = null)
        {
            // The contract list is loaded only when a package id is present, so calls with no
            // package skip it and leave the flag unset.
            if (!this.myContratos_Carregados && iPacote.HasValue)
            {
                this.uscUpdater_Pacote_Item1.Carregar_Contratos(this.myPacotes.Listar_Contratos());

                this.myContratos_Carregados = true;
            }

            this.myPacote = iPacote;
            this.myPublicado = bPublicado;

            this.myCarregando = true;

            try
            {
                // A null note becomes an empty string, and that exact text is kept as the value
                // restored when changes are discarded.
                this.memoEdit_Observacoes.Text = sObservacoes ?? string.Empty;
                this.myObservacoes_Gravadas = this.memoEdit_Observacoes.Text;
                // The memo is made read-only for published or missing packages, matching the item
                // editor, which receives the same !Editavel flag.
                this.memoEdit_Observacoes.Properties.ReadOnly = !this.Editavel;
                this.myObservacoes_Alteradas = false;
            }
            finally
            {
                this.myCarregando = false;
            }

            this.Atualizar_Itens(iItem_Foco);
        }

        private void Atualizar_Itens(int? iItem_Foco)
        {
            this.myCarregando = true;

            try
            {
                // With no package the grid is unbound and shows no rows, and Carregar_Item then
                // clears the item editor.
                this.gridControl_Itens.DataSource = this.myPacote.HasValue
                    ? this.myPacotes.Listar_Itens(this.myPacote.Value)
                    : null;

                if (iItem_Foco.HasValue)
                {
                    // A linear search by item id; if no row matches, focus stays wherever the grid
                    // put it after binding.
                    for (int i = 0; i < this.gridView_Itens.RowCount; i++)
                    {
                        if (Convert.ToInt32(this.gridView_Itens.GetRowCellValue(i, "cupdi_id")) == iItem_Foco.Value)
                        {
                            this.gridView_Itens.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            finally
            {
                this.myCarregando = false;
            }

            // These run outside the guarded block because FocusedRowChanged was suppressed while
            // focus moved.
            this.Carregar_Item();
            this.Gerenciar_Ribbon();
        }

        private void Carregar_Item()
        {
            DataRow aRow = this.gridView_Itens.GetFocusedDataRow();

            if (aRow == null)
            {
                this.uscUpdater_Pacote_Item1.Limpar();

                return;
            }

            int aItem = Convert.ToInt32(aRow["cupdi_id"]);
            string aSQL;

            // If the SQL cannot be read, the editor is cleared rather than left showing the
            // previous item's fields.
            try
            {
                aSQL = this.myPacotes.Pegar_SQL(aItem);
            }
            catch (Exception ex)
            {
                this.uscUpdater_Pacote_Item1.Limpar();

                Mensagem.Exibir_Erro($"Não foi possível ler o SQL do item. {ex.Message}", this);

                return;
            }

            this.uscUpdater_Pacote_Item1.Carregar(
                                                  aItem,
                                                  Convert.ToBoolean(aRow["cupdi_ignorar_erro"]),
                                                  aRow["cupdi_especifico_conts_id"],
                                                  aRow["cupdi_ignorar_conts_id"],
                                                  aSQL,
                                                  !this.Editavel);
        }

        private void Gerenciar_Ribbon()
        {
            // Example with 3 rows: at handle 0 Subir is off, at handle 2 Descer is off (2 < 2 is
            // false), and at handle 1 both are on.
            bool aFocado = this.gridView_Itens.FocusedRowHandle >= 0
                           && this.gridView_Itens.RowCount > 0;

            this.barButtonItem_Adicionar.Enabled = this.Editavel;
            this.barButtonItem_Remover.Enabled = this.Editavel & aFocado;

            this.barButtonItem_Subir.Enabled = this.Editavel & aFocado
                                               && this.gridView_Itens.FocusedRowHandle > 0;

            this.barButtonItem_Descer.Enabled = this.Editavel & aFocado
                                                && this.gridView_Itens.FocusedRowHandle < this.gridView_Itens.RowCount - 1;

            // Salvar counts changes to the notes and to the item, so it turns on when either one
            // is edited.
            this.barButtonItem_Salvar.Enabled = this.Editavel && this.Alterado;
        }

        internal bool Alterado => this.myObservacoes_Alteradas || this.uscUpdater_Pacote_Item1.Alterado;

        private bool Editavel => this.myPacote.HasValue && !this.myPublicado;

        internal eUpdater_Alvo Destino
        {
            get => this.myPacotes.Destino;

            set => this.myPacotes.Destino = value;
        }

        public event EventHandler CALTARIX_Pacote_Alterado;

        // Sim = salvar / Não = descartar / Cancelar
        internal bool Confirmar_Saida(bool bAdiar_Releitura = true)
        {
            // A true result means the caller may go on; with nothing pending, no dialog is shown.
            if (!this.Alterado)
            {
                return true;
            }

            DialogResult aResposta = DevExpress.XtraEditors.XtraMessageBox.Show(
                this.FindForm(),
                $"O pacote {this.myPacote} tem alteração não salva.\n\nSalvar agora? Não descarta a alteração.",
                "Pacotes do Updater",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            if (aResposta == DialogResult.Cancel)
            {
                return false;
            }

            if (aResposta == DialogResult.Yes)
            {
                // The save result is returned, so a declined or failed save stops the caller as
                // Cancel would.
                return this.Salvar(bAdiar_Releitura);
            }

            // No discards by restoring the stored notes and clearing the change flags; nothing is written.
            this.memoEdit_Observacoes.Text = this.myObservacoes_Gravadas;
            // This must come after the text is restored, because that assignment raises
            // EditValueChanged, which sets the flag back to true.
            this.myObservacoes_Alteradas = false;

            this.uscUpdater_Pacote_Item1.Marcar_Salvo();

            return true;
        }

        // bAdiar_Releitura: confirmação pelo XtraMessageBox em cima do FocusedRowChanged / ItemClick da grade
        private bool Salvar(bool bAdiar_Releitura = false)
        {
            // Returning true here lets Confirmar_Saida callers go on when there is nothing to
            // write.
            if (!this.Editavel || !this.Alterado)
            {
                return true;
            }

            // Captured before saving so that the non-deferred reload refocuses the item that was
            // saved.
            int? aItem = this.uscUpdater_Pacote_Item1.Item_ID;

            if (this.uscUpdater_Pacote_Item1.Alterado)
            {
                // Only the item SQL is checked; the notes are written without this check.
                string aForaLatin1 = clsUpdater_Pacotes.Caracteres_Fora_Latin1(this.uscUpdater_Pacote_Item1.SQL);

                if (!string.IsNullOrEmpty(aForaLatin1)
                    && Mensagem.Exibir_Pergunta_Sim_Nao(
                           $"O SQL tem caracteres que o banco do pool da CALTARIX Sistemas não guarda e que viram \"?\": {aForaLatin1}\n\nSalvar assim mesmo?",
                           this) != DialogResult.Yes)
                {
                    return false;
                }
            }

            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                // The notes are written before the item, so if the item write throws, the notes
                // stay saved while both change flags stay set.
                if (this.myObservacoes_Alteradas)
                {
                    this.myPacotes.Salvar_Observacoes(this.myPacote.Value, this.memoEdit_Observacoes.Text);
                }

                if (this.uscUpdater_Pacote_Item1.Alterado && aItem.HasValue)
                {
                    this.myPacotes.Salvar_Item(
                                               this.myPacote.Value,
                                               aItem.Value,
                                               this.uscUpdater_Pacote_Item1.Ignorar_Erro,
                                               this.uscUpdater_Pacote_Item1.Especifico,
                                               this.uscUpdater_Pacote_Item1.Ignorado,
                                               this.uscUpdater_Pacote_Item1.SQL);
                }
            }
            catch (clsUpdater_Pacote_Recusa ex)
            {
                // The work indicator is stopped on each exit path, not in a finally block, because
                // the success path stops it before clearing the flags.
                this.CALTARIX_Trabalho_Descansar();

                Mensagem.Exibir_Aviso(ex.Message, this);

                return false;
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();

                Mensagem.Exibir_Erro($"Não foi possível salvar o pacote {this.myPacote}. {ex.Message}", this);

                return false;
            }

            this.CALTARIX_Trabalho_Descansar();

            this.myObservacoes_Gravadas = this.memoEdit_Observacoes.Text;
            this.myObservacoes_Alteradas = false;

            this.uscUpdater_Pacote_Item1.Marcar_Salvo();

            // Deferred when the save was started from the leave-row prompt, so the reload runs
            // after the focus change ends and targets the row the user moved to, read by
            // Item_Focado at that time.
            if (bAdiar_Releitura)
            {
                this.BeginInvoke(new Action(() => this.Avisar_Alteracao(this.Item_Focado())));
            }
            else
            {
                this.Avisar_Alteracao(aItem);
            }

            return true;
        }

        private int? Item_Focado()
        {
            DataRow aRow = this.gridView_Itens.GetFocusedDataRow();

            return aRow == null ? (int?)null : Convert.ToInt32(aRow["cupdi_id"]);
        }

        private void Adicionar()
        {
            // Pending edits are settled before the new item is created so that the reload after it
            // does not drop them.
            if (!this.Editavel || !this.Confirmar_Saida(false))
            {
                return;
            }

            int aItem;

            try
            {
                aItem = this.myPacotes.Adicionar_Item(this.myPacote.Value);
            }
            catch (Exception ex)
            {
                this.Exibir_Falha(ex, "criar o item");

                return;
            }

            this.Avisar_Alteracao(aItem);
        }

        private void Remover()
        {
            DataRow aRow = this.gridView_Itens.GetFocusedDataRow();

            if (!this.Editavel || aRow == null)
            {
                return;
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                    $"Remover o item {aRow["cupdi_ordem"]} do pacote {this.myPacote}?\n\n{aRow["Trecho"]}",
                    this) != DialogResult.Yes)
            {
                return;
            }

            // Only pending note changes are prompted for; item-editor changes are cleared by
            // Marcar_Salvo after the removal, since that item is gone.
            if (this.myObservacoes_Alteradas && !this.Confirmar_Saida(false))
            {
                return;
            }

            try
            {
                this.myPacotes.Remover_Item(this.myPacote.Value, Convert.ToInt32(aRow["cupdi_id"]));
            }
            catch (Exception ex)
            {
                this.Exibir_Falha(ex, "remover o item");

                return;
            }

            this.uscUpdater_Pacote_Item1.Marcar_Salvo();

            // No item id is given because the removed item can no longer be focused.
            this.Avisar_Alteracao(null);
        }

        private void Mover(int iDirecao)
        {
            DataRow aRow = this.gridView_Itens.GetFocusedDataRow();

            // The prompt comes after the null-row check, so a move with no focused row never asks
            // to save.
            if (!this.Editavel || aRow == null || !this.Confirmar_Saida(false))
            {
                return;
            }

            int aItem = Convert.ToInt32(aRow["cupdi_id"]);

            try
            {
                this.myPacotes.Mover_Item(this.myPacote.Value, aItem, iDirecao);
            }
            catch (Exception ex)
            {
                this.Exibir_Falha(ex, "mudar a ordem");

                return;
            }

            // The moved item's id is passed so that focus follows it to its new position after the
            // reload.
            this.Avisar_Alteracao(aItem);
        }

        private void Avisar_Alteracao(int? iItem_Foco)
        {
            // With a handler attached, this control does not reload itself; the handler receives
            // the item id to focus.
            if (this.CALTARIX_Pacote_Alterado != null)
            {
                this.CALTARIX_Pacote_Alterado(this, new clsUpdater_Pacote_Alterado_EventArgs(iItem_Foco));

                return;
            }

            // sem assinante, recarrega o próprio pacote
            this.Atualizar_Itens(iItem_Foco);
        }

        private void Exibir_Falha(Exception ex, string sAcao)
        {
            // Refusals from the data layer are shown as a warning with their own text; other
            // failures get an error that names the action and the package.
            if (ex is clsUpdater_Pacote_Recusa)
            {
                Mensagem.Exibir_Aviso(ex.Message, this);

                return;
            }

            Mensagem.Exibir_Erro($"Não foi possível {sAcao} no pacote {this.myPacote}. {ex.Message}", this);
        }
    }
}
