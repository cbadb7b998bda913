/*
 * A user control that lists an update package's items in a grid, shows the package notes above it
 * and edits the focused item in the embedded item editor. Carregar sets the package,
 * Atualizar_Itens rebinds the grid, Carregar_Item feeds the focused row to the editor, and
 * Gerenciar_Ribbon recomputes which buttons are enabled after each step. The myCarregando flag
 * mutes the grid and memo handlers while code, not the user, changes data or focus. Each
 * successful save, add, remove or move ends in Avisar_Alteracao. Confirmar_Saida guards unsaved
 * edits before focus leaves a row or an action replaces the data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace ValroZa.Updater
{
    public partial class uscUpdater_Pacote_Itens : XtraUserControl
    {
        /// <summary>
        /// Raised by Avisar_Alteracao after a successful change, with event args carrying the item
        /// to focus (or null).
        /// </summary>
        public event EventHandler CALTARIX_Pacote_Alterado;

        private readonly clsUpdater_Pacotes myPacotes = new clsUpdater_Pacotes();
        /// <summary>
        /// Null means no package is loaded, which makes Editavel false; the actions rely on that
        /// check before using myPacote.Value.
        /// </summary>
        private int? myPacote = null;
        /// <summary>
        /// Starts true so the control stays read-only until Carregar says otherwise.
        /// </summary>
        private bool myPublicado = true;

        /// <summary>
        /// Set only by user edits to the memo while editable; cleared on load, save and discard.
        /// </summary>
        private bool myObservacoes_Alteradas = false;
        // texto das observações como está gravado, para restaurar ao descartar
        private string myObservacoes_Gravadas = string.Empty;
        /// <summary>
        /// The contract list goes into the item editor once, on the first Carregar that has a
        /// package.
        /// </summary>
        private bool myContratos_Carregados = false;
        /// <summary>
        /// True while code sets the data source, focus or memo text, so those changes are not taken
        /// as user actions.
        /// </summary>
        private bool myCarregando = false;

        /// <summary>
        /// Pending edits in the notes or in the item editor; drives the Salvar button and
        /// Confirmar_Saida.
        /// </summary>
        internal Boolean Alterado { get { return (myObservacoes_Alteradas || uscUpdater_Pacote_Item1.Alterado); } }
        private bool Editavel { get { return (myPacote.HasValue && !myPublicado); } }

        public uscUpdater_Pacote_Itens()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures the controls that the
            // designer code creates.
            Inicializar_Componentes();

            gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                // Atualizar_Itens sets this flag and loads the item itself once binding is done.
                if (myCarregando)
                    return;

                Carregar_Item();
                Gerenciar_Ribbon();
            };

            gridView_Itens.BeforeLeaveRow += (s, e) =>
            {
                // Only item-editor edits block the row change; a Cancel or a failed save sets
                // Allow false, so focus stays on the row. The default deferred reload is used
                // because focus is mid-change.
                if (myCarregando || !uscUpdater_Pacote_Item1.Alterado)
                    return;

                e.Allow = Confirmar_Saida();
            };
            memoEdit_Observacoes.EditValueChanged += (s, e) =>
            {
                // Text set by code or in a read-only memo never marks the notes as changed.
                if (myCarregando || !Editavel)
                    return;

                myObservacoes_Alteradas = true;
                Gerenciar_Ribbon();
            };
            uscUpdater_Pacote_Item1.CALTARIX_Alterado += (s, e) => { Gerenciar_Ribbon(); };

            barButtonItem_Adicionar.ItemClick += (s, e) => { Adicionar(); };
            barButtonItem_Remover.ItemClick += (s, e) => { Remover(); };
            barButtonItem_Subir.ItemClick += (s, e) => { Mover(-1); };
            barButtonItem_Descer.ItemClick += (s, e) => { Mover(1); };
            barButtonItem_Salvar.ItemClick += (s, e) => { Salvar(); };
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos()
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
                Exibir_Painel_Busca = false,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributos);
            // Sorting is off so the row index matches the list order, which Gerenciar_Ribbon uses
            // for the first/last checks.
            gridView_Itens.OptionsCustomization.AllowSort = false;

            // Runs with no package, so every button starts disabled.
            Gerenciar_Ribbon();
        }

        #region Métodos - Carregamento

        /// <summary>
        /// Pending note edits are overwritten here without asking.
        /// </summary>
        internal void Carregar(int? iPacote, bool bPublicado, string sObservacoes, int? iItem_Foco = null)
        {

            if (!myContratos_Carregados && iPacote.HasValue)
            {
                uscUpdater_Pacote_Item1.Carregar_Contratos(myPacotes.Listar_Contratos());
                myContratos_Carregados = true;
            }

            myPacote = iPacote;
            myPublicado = bPublicado;

            // Raised before the memo text is set, so EditValueChanged does not flag the load as an
            // edit; finally clears it even if something throws.
            myCarregando = true;
            try
            {
                memoEdit_Observacoes.Text = sObservacoes ?? string.Empty;
                // Read back from the memo so a null argument is stored as empty text and restoring
                // gives the same text.
                myObservacoes_Gravadas = memoEdit_Observacoes.Text;
                memoEdit_Observacoes.Properties.ReadOnly = !Editavel;
                myObservacoes_Alteradas = false;
            }
            finally
            {
                myCarregando = false;
            }

            Atualizar_Itens(iItem_Foco);
        }

        private void Atualizar_Itens(int? iItem_Foco)
        {
            myCarregando = true;
            try
            {
                // With no package the grid is emptied.
                gridControl_Itens.DataSource = (myPacote.HasValue ? myPacotes.Listar_Itens(myPacote.Value) : null);
                if (iItem_Foco.HasValue)
                {
                    // Linear search by item id; if the id is not found, focus stays where binding
                    // left it. Example: ids 7, 9, 12 with focus 9 puts focus on row 1.
                    for (int i = 0; i < gridView_Itens.RowCount; i++)
                    {
                        if (Convert.ToInt32(gridView_Itens.GetRowCellValue(i, "cupdi_id")) == iItem_Foco.Value)
                        {
                            gridView_Itens.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            finally
            {
                myCarregando = false;
            }

            // Needed because the FocusedRowChanged handler was muted during the rebind.
            Carregar_Item();
            Gerenciar_Ribbon();
        }

        private void Carregar_Item()
        {
            DataRow drItem = gridView_Itens.GetFocusedDataRow();
            // No focused row, as in an empty grid, clears the editor.
            if (drItem is null)
            {
                uscUpdater_Pacote_Item1.Limpar();
                return;
            }

            int iItem = Convert.ToInt32(drItem["cupdi_id"]);
            string sSQL;
            try
            {
                // The SQL is read separately for each item; on failure the editor is cleared so it
                // shows no stale item.
                sSQL = myPacotes.Pegar_SQL(iItem);
            }
            catch (Exception ex)
            {
                uscUpdater_Pacote_Item1.Limpar();
                Util.Mensagem.Exibir_Erro("Não foi possível ler o SQL do item. " + ex.Message, this);
                return;
            }

            // The contract cells are passed as raw values, not converted; the editor is read-only
            // whenever the package is not editable.
            uscUpdater_Pacote_Item1.Carregar(iItem, Convert.ToBoolean(drItem["cupdi_ignorar_erro"]), drItem["cupdi_especifico_conts_id"], drItem["cupdi_ignorar_conts_id"], sSQL, !Editavel);
        }

        #endregion

        #region Métodos - Ribbon

        private void Gerenciar_Ribbon()
        {
            // A non-negative handle and at least one row mean a real item is focused.
            bool bItem = (gridView_Itens.FocusedRowHandle >= 0 && gridView_Itens.RowCount > 0);

            barButtonItem_Adicionar.Enabled = Editavel;
            barButtonItem_Remover.Enabled = (Editavel && bItem);
            // Example with 3 rows: focus on row 0 disables Subir, and focus on row 2 disables
            // Descer.
            barButtonItem_Subir.Enabled = (Editavel && bItem && gridView_Itens.FocusedRowHandle > 0);
            barButtonItem_Descer.Enabled = (Editavel && bItem && gridView_Itens.FocusedRowHandle < gridView_Itens.RowCount - 1);
            barButtonItem_Salvar.Enabled = (Editavel && Alterado);
        }

        #endregion

        #region Métodos - Ações

        /// <summary>
        /// Returns true when nothing is pending, when the user discards, or when the save succeeds;
        /// false on Cancel or a failed save.
        /// </summary>
        internal Boolean Confirmar_Saida(Boolean bAdiar_Releitura = true)
        {
            if (!Alterado)
                return true;

            DialogResult dr = XtraMessageBox.Show(FindForm(), string.Format("O pacote {0} tem alteração não salva.\n\nSalvar agora? Não descarta a alteração.", myPacote), "Pacotes do Updater", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
                return false;

            // Returning Salvar's result keeps the user where they are when the save is refused or
            // fails.
            if (dr == DialogResult.Yes)
                return Salvar(bAdiar_Releitura);

            //Não quer salvar: descarta mesmo
            memoEdit_Observacoes.Text = myObservacoes_Gravadas;
            // Must come after restoring the text: that assignment fires EditValueChanged, which
            // sets the flag again while editable.
            myObservacoes_Alteradas = false;
            uscUpdater_Pacote_Item1.Marcar_Salvo();
            return true;
        }

        /// <param name="bAdiar_Releitura">Sob confirmação de saída, a releitura viria no meio de uma troca de pacote e a grade já mostraria o pacote novo. Aí a releitura é adiada para depois da troca</param>
        /// <returns>False é para bloquear a troca de pacote: caracteres recusados, aviso que o servidor deu ou falha ao salvar</returns>
        private Boolean Salvar(Boolean bAdiar_Releitura = false)
        {
            // Nothing to save counts as success.
            if (!Editavel || !Alterado)
                return true;

            // Taken before saving so the immediate reload can refocus this item.
            int? iItem_Foco = uscUpdater_Pacote_Item1.Item_ID;

            if (uscUpdater_Pacote_Item1.Alterado)
            {
                // Declining keeps every edit on screen and returns false.
                string sCaracteres_Fora = clsUpdater_Pacotes.Caracteres_Fora_Latin1(uscUpdater_Pacote_Item1.SQL);
                if (!string.IsNullOrEmpty(sCaracteres_Fora)
                    && Util.Mensagem.Exibir_Pergunta_Sim_Nao("O SQL tem caracteres que o banco do pool da CALTARIX Sistemas não guarda e que viram \"?\": " + sCaracteres_Fora + "\n\nSalvar assim mesmo?", this) != DialogResult.Yes)
                    return false; //A tela fica como está, para o cliente corrigir
            }

            try
            {
                // Every exit path below ends the busy state.
                this.CALTARIX_Trabalho_Iniciar();

                if (myObservacoes_Alteradas)
                    myPacotes.Salvar_Observacoes(myPacote.Value, memoEdit_Observacoes.Text);

                if (uscUpdater_Pacote_Item1.Alterado && iItem_Foco.HasValue)
                    myPacotes.Salvar_Item(myPacote.Value, iItem_Foco.Value, uscUpdater_Pacote_Item1.Ignorar_Erro, uscUpdater_Pacote_Item1.Especifico, uscUpdater_Pacote_Item1.Ignorado, uscUpdater_Pacote_Item1.SQL);
            }
            catch (clsUpdater_Pacote_Recusa ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Util.Mensagem.Exibir_Aviso(ex.Message, this);
                return false;
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Util.Mensagem.Exibir_Erro(string.Format("Não foi possível salvar o pacote {0}. {1}", myPacote, ex.Message), this);
                return false;
            }

            this.CALTARIX_Trabalho_Descansar();

            // Flags are cleared only after all writes succeeded.
            myObservacoes_Gravadas = memoEdit_Observacoes.Text;
            myObservacoes_Alteradas = false;
            uscUpdater_Pacote_Item1.Marcar_Salvo();

            if (bAdiar_Releitura)
                BeginInvoke(new Action(() => { Avisar_Alteracao(Item_Focado()); }));
            else
                Avisar_Alteracao(iItem_Foco);

            return true;
        }

        private int? Item_Focado()
        {
            DataRow dr = gridView_Itens.GetFocusedDataRow();
            // Null when no row is focused.
            return (dr is null ? (int?)null : Convert.ToInt32(dr["cupdi_id"]));
        }

        private void Adicionar()
        {
            // Pending edits are saved or discarded first, with an immediate reload; the new item's
            // id from the server is then focused.
            if (!Editavel || !Confirmar_Saida(false))
                return;

            int iItem;
            try
            {
                iItem = myPacotes.Adicionar_Item(myPacote.Value);
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "criar o item");
                return;
            }

            Avisar_Alteracao(iItem);
        }

        private void Remover()
        {
            DataRow dr = gridView_Itens.GetFocusedDataRow();
            if (!Editavel || dr is null)
                return;

            // Asks first, showing the item's order and SQL excerpt.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Remover o item {0} do pacote {1}?\n\n{2}", dr["cupdi_ordem"], myPacote, dr["Trecho"]), this) != DialogResult.Yes)
                return;

            //Um form que não confirme a saída perde as observações, que não passam por aqui
            if (myObservacoes_Alteradas && !Confirmar_Saida(false))
                return;

            try
            {
                myPacotes.Remover_Item(myPacote.Value, Convert.ToInt32(dr["cupdi_id"]));
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "remover o item");
                return;
            }

            // Clears the removed item's pending edits so Alterado no longer reports them.
            uscUpdater_Pacote_Item1.Marcar_Salvo();
            // Null because the removed item can no longer be focused.
            Avisar_Alteracao(null);
        }

        private void Mover(int iDirecao)
        {
            DataRow dr = gridView_Itens.GetFocusedDataRow();
            if (!(Editavel && dr != null) || !Confirmar_Saida(false))
                return;

            int iItem = Convert.ToInt32(dr["cupdi_id"]);
            try
            {
                // iDirecao is -1 for up and 1 for down; refocusing the same id makes focus follow
                // the item, e.g. row 2 moved by -1 stays focused on row 1.
                myPacotes.Mover_Item(myPacote.Value, iItem, iDirecao);
            }
            catch (Exception ex)
            {
                Exibir_Falha(ex, "mudar a ordem");
                return;
            }

            Avisar_Alteracao(iItem);
        }

        /// <summary>
        /// Sem assinante, o próprio control atualiza
        /// </summary>
        private void Avisar_Alteracao(int? iItem_Foco)
        {
            // With a handler attached, this control does not reload the grid itself.
            if (CALTARIX_Pacote_Alterado != null)
                CALTARIX_Pacote_Alterado?.Invoke(this, new clsUpdater_Pacote_Alterado_EventArgs(iItem_Foco));
            else
                Atualizar_Itens(iItem_Foco);
        }

        /// <summary>
        /// Used by Adicionar, Remover and Mover; other exceptions get a message naming the action
        /// and the package.
        /// </summary>
        private void Exibir_Falha(Exception ex, string sAcao)
        {
            //Aviso de recusa do servidor: a própria mensagem já explica, mostra ela sozinha
            if (ex is clsUpdater_Pacote_Recusa)
                Util.Mensagem.Exibir_Aviso(ex.Message, this);
            else
                Util.Mensagem.Exibir_Erro(string.Format("Não foi possível {0} no pacote {1}. {2}", sAcao, myPacote, ex.Message), this);
        }

        #endregion
    }
}
