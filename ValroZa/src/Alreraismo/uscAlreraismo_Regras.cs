/*
 * Edits the rules of one destination at a time in three grids, and writes nothing until the user
 * saves. Reading a destination puts its rules in myRegras, records a signature for every table,
 * table definition and column exception, and binds the grids to the lists held by myRegras, so
 * edits land directly in that object. Each edit runs Pendencias again, which compares the live
 * rows with the recorded signatures. That comparison drives the highlight, the pending label and
 * which buttons are enabled. Save, delete destination and align table each ask for typed
 * confirmation, open a connection, call the business layer, close the connection in finally, and
 * raise CALTARIX_Operacao_Feita on success.
 */
using System.Collections.Generic;
using System.Linq;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Alreraismo.Alreraismo;
using CALTARIX;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Situacao = BriveVan.Negocios.Alreraismo.Alreraismo.Situacao;
using uscConfigurar = ValroZa.Alreraismo.uscAlreraismo_Configurar;

namespace ValroZa.Alreraismo {
    //
    // Regras do destino: tabelas incluídas, definição geral, exceções de coluna.
    // Tudo em grade editável, com o que mudou ficando destacado.
    // Nada é gravado na base antes de Salvar. Trocar de destino com mudança não salva pergunta antes de descartar.
    //
    public partial class uscAlreraismo_Regras : XtraUserControl {
        /// <summary>
        /// Raised after a successful save, destination delete or table alignment, so the host can
        /// refresh whatever depends on the base.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Operacao_Feita;

        /// <summary>
        /// Supplied by the host. The default returns null, so until it is replaced Carregar finds
        /// no situation and fills the destination combo with an empty list.
        /// </summary>
        internal Func<Situacao> Situacao_Atual = () => null;

        /// <summary>
        /// Null until Definir_Base receives a connection; Carregar then skips Situacao_Atual and
        /// shows nothing.
        /// </summary>
        private BriveVan.Global.clsDatabase myBase;
        /// <summary>
        /// Parallel to the combo items: index i in the combo is myDestinos[i]. DestinoEscolhido
        /// relies on this.
        /// </summary>
        private List<Destino> myDestinos = new List<Destino>();
        /// <summary>
        /// Rules of the destination on screen, or null when none is loaded. The grids edit its
        /// lists in place.
        /// </summary>
        private Regras myRegras;
        /// <summary>
        /// Description as read from the base. Pendencias compares it, trimmed, with the live
        /// myRegras.Descricao.
        /// </summary>
        private string myDescricao_Lida = String.Empty;
        /// <summary>
        /// Signature of each table's per-destination settings at read time, keyed by table name
        /// without regard to case. A table missing here counts as newly included.
        /// </summary>
        private Dictionary<string, string> myTabelas_Lidas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Signature of each table's general definition at read time. Exibir fills it together with
        /// myTabelas_Lidas, so both always hold the same keys.
        /// </summary>
        private Dictionary<string, string> myDefinicoes_Lidas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Signature of each column exception at read time, keyed by Chave_Coluna. Changing the
        /// table, column or scope of an exception changes its key, so it shows as one removal plus
        /// one inclusion.
        /// </summary>
        private Dictionary<string, string> myColunas_Lidas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Wraps myRegras.Tabelas without copying it, so adding or removing rows here changes the
        /// rules object itself. The Tabelas and Definicao grids both bind to this one list.
        /// </summary>
        private BindingList<Regra_Tabela> myTabelas;
        /// <summary>
        /// Wraps myRegras.Colunas in the same way, for the exceptions grid.
        /// </summary>
        private BindingList<Regra_Coluna> myColunas;
        /// <summary>
        /// Set while the code changes the combo selection itself, so the SelectedIndexChanged
        /// handler does not treat that change as the user picking a destination.
        /// </summary>
        private bool myTrocando_Destino;
        // Editores das grades. A lista do combo da coluna é preenchida na hora de editar,
        // com as colunas comuns da tabela da linha.
        private readonly RepositoryItemImageComboBox myItem_Modo = new RepositoryItemImageComboBox();
        /// <summary>
        /// Each image combo maps a display text to the stored code, for example "Só inclui" to "I"
        /// in Modo.
        /// </summary>
        private readonly RepositoryItemImageComboBox myItem_Sem_Pai = new RepositoryItemImageComboBox();
        private readonly RepositoryItemImageComboBox myItem_Geral = new RepositoryItemImageComboBox();
        private readonly RepositoryItemImageComboBox myItem_Regra = new RepositoryItemImageComboBox();
        /// <summary>
        /// Lists the tables of the loaded rules, refreshed by Atualizar_Lista_Tabelas, so an
        /// exception can only point at a table that is in the destination.
        /// </summary>
        private readonly RepositoryItemComboBox myItem_Tabela = new RepositoryItemComboBox();
        private readonly RepositoryItemComboBox myItem_Coluna = new RepositoryItemComboBox();

        /// <summary>
        /// Grid setup runs before the events are attached, and Definir_Base(null) runs last to put
        /// the control in its empty, no-base state.
        /// </summary>
        public uscAlreraismo_Regras() {
            InitializeComponent();
            Inicializar_Grades();

            comboBoxEdit_Destino.SelectedIndexChanged += (s, e) => Trocar_Destino();
            // This handler also fires when Exibir writes the text it read. Exibir sets myRegras
            // first, so the value written back is the trimmed description that was read, and
            // Pendencias sees no change.
            textEdit_Descricao.EditValueChanged += (s, e) => {
                if (myRegras != null) myRegras.Descricao = textEdit_Descricao.Text.Trim();
                Atualizar_Pendente();
            };
            simpleButton_Recarregar.Click += (s, e) => Recarregar();
            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Excluir_Destino.Click += (s, e) => Excluir_Destino();
            simpleButton_Incluir_Tabela.Click += (s, e) => Incluir_Tabela();
            simpleButton_Remover_Tabela.Click += (s, e) => Remover_Tabela();
            simpleButton_Alinhar_Tabela.Click += (s, e) => Alinhar_Tabela();
            simpleButton_Incluir_Excecao.Click += (s, e) => Incluir_Excecao();
            simpleButton_Remover_Excecao.Click += (s, e) => Remover_Excecao();

            // Tooltips explain the side effects of each button, such as trigger rebuilding and
            // what deletion keeps.
            Definir_Dicas();
            Definir_Base(null);
        }

        private void Definir_Dicas() {
            simpleButton_Recarregar.ToolTip = "Lê de novo as regras gravadas na base. Se houver mudança não salva na tela, pergunta antes de descartar.";
            simpleButton_Salvar.ToolTip = "Grava de uma vez todas as mudanças destacadas, com a validação. Se a validação achar Erro, nada é gravado. Com o alreraismo ligado, os triggers são refeitos na hora.";
            simpleButton_Excluir_Destino.ToolTip = "Apaga a configuração deste destino nesta base. Os cadastros já gravados no destino ficam como estão.";
            simpleButton_Incluir_Tabela.ToolTip = "Escolhe numa lista as tabelas que existem nas duas bases e ainda não vão para este destino. Entram com ordem e chave sugeridas.";
            simpleButton_Remover_Tabela.ToolTip = "Tira a tabela deste destino e apaga as regras dela aqui. Para só parar de mandar e guardar as regras, desmarque Ligada.";
            simpleButton_Alinhar_Tabela.ToolTip = "Compara a tabela focada com o destino e grava lá o que falta e o que está diferente, só nesta tabela. Use depois de incluir a tabela ou de mudar o filtro, porque o trigger só manda o que for salvo daqui para a frente.";
            simpleButton_Incluir_Excecao.ToolTip = "Cria uma regra própria para uma coluna: não copiar, gravar um valor fixo ou copiar só na inclusão.";
            simpleButton_Remover_Excecao.ToolTip = "Tira a exceção focada. Ao salvar, a coluna volta a ser copiada como as outras.";
        }

        /// <summary>
        /// Consulted once in Inicializar_Grades to make the grids editable, and on every call to
        /// Gerenciar_Botoes to enable buttons.
        /// </summary>
        internal static bool Possui_Acesso()
            => uscConfigurar.Possui_Acesso();

        private void Inicializar_Grades() {
            // Starts from the grid attributes shared with the situation control. Editability is
            // decided here, at construction, from the current access.
            ExtGridView.GridView_Atributos atributos = uscAlreraismo_Situacao.Atributos_Grade();
            atributos.Editavel = Possui_Acesso() ? DefaultBoolean.True : DefaultBoolean.False;
            atributos.Exibir_Auto_Filtro = DefaultBoolean.True;
            atributos.Exibir_Rodape = DefaultBoolean.True;
            gridView_Tabelas.CALTARIX_Ajustar_UI(atributos);
            gridView_Definicao.CALTARIX_Ajustar_UI(atributos);
            gridView_Colunas.CALTARIX_Ajustar_UI(atributos);
            // The footer counts rows in the Tabela column, so each grid shows how many rows it
            // holds after auto filtering.
            gridColumn_Tabelas_Tabela.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Count, "Tabela", "{0:n0} tabelas"));
            gridColumn_Definicao_Tabela.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Count, "Tabela", "{0:n0} tabelas"));
            gridColumn_Colunas_Tabela.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Count, "Tabela", "{0:n0} exceções"));
            // Only the listed fields take edits. Tabela stays read-only in the Tabelas and
            // Definicao grids because it is the key of the snapshots.
            if (Possui_Acesso()) {
                gridView_Tabelas.CALTARIX_Definir_Campos_Editaveis("Ativa", "Modo", "Exclui", "Sem_Pai", "Filtro");
                gridView_Definicao.CALTARIX_Definir_Campos_Editaveis("Ordem", "Chave", "Identidade");
                gridView_Colunas.CALTARIX_Definir_Campos_Editaveis("Tabela", "Coluna", "Geral", "Regra", "Valor", "Motivo");
            }

            // The stored values "A", "I", "E", "P", false, true, "V" and "N" are what the
            // signatures, Conferir and Alinhar_Tabela compare against, so their codes must not
            // change.
            myItem_Modo.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Inclui e altera", "A", -1));
            myItem_Modo.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Só inclui", "I", -1));
            myItem_Sem_Pai.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dá erro", "E", -1));
            myItem_Sem_Pai.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Pula a linha", "P", -1));
            myItem_Geral.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Só este destino", false, -1));
            myItem_Geral.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Todos os destinos", true, -1));
            myItem_Regra.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ignora", "I", -1));
            myItem_Regra.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Valor fixo", "V", -1));
            myItem_Regra.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Só na inclusão", "N", -1));

            // Tabela e coluna são listas fechadas, sem digitar.
            myItem_Tabela.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            myItem_Coluna.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            myItem_Coluna.DropDownRows = 20;

            // Editors must be registered in the grid's repository before columns use them. The
            // column editor is not assigned to a column; it is chosen per row below.
            gridControl_Tabelas.RepositoryItems.AddRange(new RepositoryItem[] { myItem_Modo, myItem_Sem_Pai });
            gridControl_Colunas.RepositoryItems.AddRange(new RepositoryItem[] { myItem_Geral, myItem_Regra, myItem_Tabela, myItem_Coluna });
            gridColumn_Tabelas_Modo.ColumnEdit = myItem_Modo;
            gridColumn_Tabelas_Sem_Pai.ColumnEdit = myItem_Sem_Pai;
            gridColumn_Colunas_Geral.ColumnEdit = myItem_Geral;
            gridColumn_Colunas_Regra.ColumnEdit = myItem_Regra;
            gridColumn_Colunas_Tabela.ColumnEdit = myItem_Tabela;

            // Each time a Coluna cell opens, the list is rebuilt from Colunas_Comuns for that
            // row's table. If the table has no entry there, the list opens empty.
            gridView_Colunas.CustomRowCellEditForEditing += (s, e) => {
                if (e.Column != gridColumn_Colunas_Coluna || e.RowHandle < 0) return;
                myItem_Coluna.Items.Clear();
                if (gridView_Colunas.GetRow(e.RowHandle) is Regra_Coluna regra
                    && myRegras != null
                    && myRegras.Colunas_Comuns.TryGetValue(regra.Tabela, out List<string> comuns))
                    myItem_Coluna.Items.AddRange(comuns.Cast<object>().ToArray());
                // Assigned even when the list is empty, so the cell always uses the closed list
                // and never free text.
                e.RepositoryItem = myItem_Coluna;
            };
            // Valor fixo é texto livre, nas outras regras não.
            gridView_Colunas.ShowingEditor += (s, e) => {
                // Negative handles are group, filter or new-item rows, which have no Regra_Coluna
                // behind them.
                if (gridView_Colunas.FocusedRowHandle < 0) return;
                // Example: with Regra "I", clicking Valor cancels the editor; after changing Regra
                // to "V", the same cell opens.
                if (gridView_Colunas.FocusedColumn == gridColumn_Colunas_Valor
                    && !(gridView_Colunas.GetFocusedRow() is Regra_Coluna regra && regra.Regra == "V")) e.Cancel = true;
            };
            // Mudar a tabela zera a coluna (nomes diferentes entre as tabelas).
            gridView_Colunas.CellValueChanged += (s, e) => {
                // The clears below change the object directly, without going through the grid, so
                // RefreshRow is needed to redraw the row.
                if (e.RowHandle < 0) return;
                if (gridView_Colunas.GetRow(e.RowHandle) is Regra_Coluna coluna) {
                    // Example: moving an exception from one table to another leaves Coluna empty,
                    // and Conferir then asks for a column before saving.
                    if (e.Column == gridColumn_Colunas_Tabela) coluna.Coluna = string.Empty;
                    // Deixou de ser valor fixo: o valor não vale mais.
                    if (e.Column == gridColumn_Colunas_Regra && coluna.Regra != "V") coluna.Valor = string.Empty;
                }
                gridView_Colunas.RefreshRow(e.RowHandle);
                // Every committed change recomputes the pending list, which also repaints the
                // highlight and updates the buttons.
                Atualizar_Pendente();
            };
            // Edits on the other two grids need nothing besides the pending update.
            gridView_Tabelas.CellValueChanged += (s, e) => {
                if (e.RowHandle >= 0) Atualizar_Pendente();
            };
            gridView_Definicao.CellValueChanged += (s, e) => {
                if (e.RowHandle >= 0) Atualizar_Pendente();
            };
            // CellValueChanging fires while the editor is still open. PostEditor pushes the value
            // into the row, so CellValueChanged and the highlight follow at once, not on leaving
            // the cell.
            gridView_Tabelas.CellValueChanging += (s, e) => {
                if (e.RowHandle < 0) return;
                // Caixa e combo: a troca vale na hora, sem esperar mudar de célula.
                if (e.Column == gridColumn_Tabelas_Ativa || e.Column == gridColumn_Tabelas_Exclui
                    || e.Column == gridColumn_Tabelas_Modo || e.Column == gridColumn_Tabelas_Sem_Pai)
                    gridView_Tabelas.PostEditor();
            };
            // Combo: a troca vale na hora, sem esperar mudar de célula.
            gridView_Colunas.CellValueChanging += (s, e) => {
                if (e.RowHandle < 0) return;
                if (e.Column == gridColumn_Colunas_Tabela || e.Column == gridColumn_Colunas_Coluna
                    || e.Column == gridColumn_Colunas_Geral || e.Column == gridColumn_Colunas_Regra)
                    gridView_Colunas.PostEditor();
            };

            // Destaque das mudanças ainda não gravadas.
            gridView_Tabelas.RowCellStyle += (s, e) => {
                // A row is highlighted when its table is not among those read, or when its current
                // signature differs from the one read.
                if (e.RowHandle < 0) return;
                if (gridView_Tabelas.GetRow(e.RowHandle) is not Regra_Tabela tabela) return;
                if (!myTabelas_Lidas.TryGetValue(tabela.Tabela, out string antes) || antes != Assinatura_Tabela(tabela)) e.Appearance.BackColor = DXSkinColors.FillColors.Warning;
            };
            gridView_Definicao.RowCellStyle += (s, e) => {
                if (e.RowHandle < 0) return;
                if (gridView_Definicao.GetRow(e.RowHandle) is not Regra_Tabela tabela) return;
                // This grid uses the definition signature, so a change to Ordem, Chave or
                // Identidade is highlighted here and not in the Tabelas grid, although both grids
                // show the same objects.
                if (!myDefinicoes_Lidas.TryGetValue(tabela.Tabela, out string antes) || antes != Assinatura_Definicao(tabela)) e.Appearance.BackColor = DXSkinColors.FillColors.Warning;
            };
            gridView_Colunas.RowCellStyle += (s, e) => {
                if (e.RowHandle < 0) return;
                if (gridView_Colunas.GetRow(e.RowHandle) is not Regra_Coluna coluna) return;
                // Keyed by table, column and scope, so an exception whose key was edited is
                // highlighted as new.
                if (!myColunas_Lidas.TryGetValue(Chave_Coluna(coluna), out string antes) || antes != Assinatura_Coluna(coluna)) e.Appearance.BackColor = DXSkinColors.FillColors.Warning;
            };

            // Botões que dependem da linha focada.
            gridView_Tabelas.FocusedRowChanged += (s, e) => Gerenciar_Botoes();
            // Remove and align act on the focused row, so a change of focus must re-check which
            // buttons are enabled.
            gridView_Definicao.FocusedRowChanged += (s, e) => Gerenciar_Botoes();
            gridView_Colunas.FocusedRowChanged += (s, e) => Gerenciar_Botoes();
        }

        // ----- Base e carregamento -----

        internal void Definir_Base(BriveVan.Global.clsDatabase objBase) {
            // Called with null by the constructor and with a base by the host. It drops
            // destinations and rules; Carregar must run afterwards to fill the combo again.
            myBase = objBase;
            myDestinos = new List<Destino>();
            // Clearing the combo and setting index -1 would otherwise trigger Trocar_Destino
            // against the old rules.
            myTrocando_Destino = true;
            comboBoxEdit_Destino.Properties.Items.Clear();
            comboBoxEdit_Destino.SelectedIndex = -1;
            myTrocando_Destino = false;
            Exibir(null);
            // The header text depends on access, so users without it are told that the rules are
            // shown read-only.
            labelControl_Diretiva.Text = Possui_Acesso()
                ? "Regras de cada destino. Edite nas grades: o que mudou fica destacado, e nada muda na base antes de Salvar."
                : "Você não tem a diretiva de configuração do alreraismo. As regras ficam visíveis, mas só quem tem a diretiva altera.";
        }

        internal void Carregar() {
            // Returns no destinations when there is no base, no situation, or the engine is not
            // installed.
            Situacao situacao = myBase != null ? Situacao_Atual() : null;
            List<Destino> destinos = situacao != null && situacao.Motor_Instalado ? situacao.Destinos.ToList() : new List<Destino>();
            // Reads the current choice before the combo is cleared, so the same destination,
            // matched by ID, is selected again after reloading.
            int destinoEscolhido = DestinoEscolhido()?.ID ?? 0;
            myDestinos = destinos;
            myTrocando_Destino = true;
            comboBoxEdit_Destino.Properties.Items.Clear();
            comboBoxEdit_Destino.Properties.Items.AddRange(destinos.Select(d => (object)(d.Base + " (" + d.Situacao + ")")).ToArray());
            int indice = destinos.FindIndex(d => d.ID == destinoEscolhido);
            // Example: three destinations and none chosen before leaves the combo empty; a single
            // destination is picked automatically.
            if (indice < 0 && destinos.Count == 1) indice = 0;
            comboBoxEdit_Destino.SelectedIndex = indice;
            myTrocando_Destino = false;
            // Exibir(null) below keeps this text, because Atualizar_Pendente only rewrites the
            // label when there are destinations or no base.
            if (situacao != null && situacao.Motor_Instalado && destinos.Count == 0) labelControl_Pendente.Text = "Esta base ainda não tem destino. O destino novo nasce na aba Configurar, pelo modelo.";
            Destino destino = DestinoEscolhido();
            if (destino == null) {
                Exibir(null);
                return;
            }
            // Mudanças ainda não gravadas: não recarrega.
            if (myRegras != null && myRegras.Destino_ID == destino.ID && Pendencias().Count > 0) {
                // With unsaved edits on the same destination, the grids are left as they are so
                // the edits are not lost. Only the buttons are refreshed.
                Gerenciar_Botoes();
                return;
            }
            Ler(destino.ID);
        }

        private Destino DestinoEscolhido() {
            int indice = comboBoxEdit_Destino.SelectedIndex;
            // Returns null for index -1 or for an index beyond myDestinos, for example if the
            // combo and the list ever differ.
            return indice >= 0 && indice < myDestinos.Count ? myDestinos[indice] : null;
        }

        /// <summary>
        /// Runs for each selection the user makes. It asks before discarding unsaved edits of the
        /// previous destination, and otherwise reads the new destination's rules.
        /// </summary>
        private void Trocar_Destino() {
            if (myTrocando_Destino) return;
            Destino destino = DestinoEscolhido();
            // Selecting the same destination again does not ask and simply reads it again.
            if (myRegras != null && (destino == null || destino.ID != myRegras.Destino_ID)) {
                if (!Descartar_Pendencias()) {
                    myTrocando_Destino = true;
                    // If the user refuses, the combo goes back to the destination still on screen,
                    // with the guard set so this handler does not run again.
                    comboBoxEdit_Destino.SelectedIndex = myDestinos.FindIndex(d => d.ID == myRegras.Destino_ID);
                    myTrocando_Destino = false;
                    return;
                }
            }
            if (destino == null) {
                Exibir(null);
                return;
            }
            Ler(destino.ID);
        }

        private bool Descartar_Pendencias() {
            List<string> pendencias = Pendencias();
            // Returns true without asking when nothing is pending, so callers can call it without
            // checking first.
            if (pendencias.Count == 0) return true;
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                $"Há {pendencias.Count} mudanças não salvas nas regras de {myRegras.Base}.\n\nDescartar essas mudanças?", this)
                == DialogResult.Yes;
        }

        private void Recarregar() {
            // Without loaded rules there is nothing to reload. If the user keeps the edits,
            // nothing changes.
            if (myRegras == null || !Descartar_Pendencias()) return;
            Ler(myRegras.Destino_ID);
        }

        /// <summary>
        /// Opens a connection, reads the rules of the given destination and shows them. On any
        /// failure the grids are cleared, so rules from another destination are never left on
        /// screen.
        /// </summary>
        private void Ler(int iDestino_ID) {
            Exception erro = null;
            string erroConexao = string.Empty;
            Regras regras = null;
            ConexaoSqlClient objConexao = null;
            // The busy indicator is started before the connection and stopped in finally, so every
            // path turns it off.
            this.CALTARIX_Trabalho_Iniciar();
            try {
                // Abrir reports a connection failure as a returned message, not as an exception;
                // Ler_Regras runs only when that message is empty.
                erroConexao = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                if (string.IsNullOrEmpty(erroConexao))
                    erro = BriveVan.Negocios.Alreraismo.Alreraismo.Ler_Regras(objConexao, iDestino_ID, out regras);
            } catch (Exception ex) {
                erro = ex;
            } finally {
                // Closed in finally, so the connection is released even when Ler_Regras throws.
                clsAlreraismo_Apoio.Fechar(objConexao);
                this.CALTARIX_Trabalho_Descansar();
            }
            // A connection problem is shown as a plain warning; other failures go through
            // Exibir_Falha with the action's description.
            if (!string.IsNullOrEmpty(erroConexao)) {
                Exibir(null);
                Util.Mensagem.Exibir_Aviso(erroConexao, this);
                return;
            }
            if (erro != null) {
                Exibir(null);
                clsAlreraismo_Apoio.Exibir_Falha(erro, "ler as regras do destino", this);
                return;
            }
            Exibir(regras);
        }

        /// <summary>
        /// The only place that replaces myRegras and the snapshots. Passing null empties the grids
        /// and the description.
        /// </summary>
        private void Exibir(Regras objRegras) {
            // Assigned before the text box is filled, because the description's change handler
            // writes into myRegras.
            myRegras = objRegras;
            myTabelas_Lidas.Clear();
            myDefinicoes_Lidas.Clear();
            myColunas_Lidas.Clear();
            myDescricao_Lida = objRegras == null ? string.Empty : objRegras.Descricao;
            if (objRegras == null) {
                myTabelas = null;
                myColunas = null;
            } else {
                // Signatures are taken before any binding, so they reflect exactly what was read.
                // A duplicate table name keeps the last signature.
                foreach (Regra_Tabela tabela in objRegras.Tabelas) {
                    myTabelas_Lidas[tabela.Tabela] = Assinatura_Tabela(tabela);
                    myDefinicoes_Lidas[tabela.Tabela] = Assinatura_Definicao(tabela);
                }
                foreach (Regra_Coluna coluna in objRegras.Colunas) myColunas_Lidas[Chave_Coluna(coluna)] = Assinatura_Coluna(coluna);
                myTabelas = new BindingList<Regra_Tabela>(objRegras.Tabelas);
                myColunas = new BindingList<Regra_Coluna>(objRegras.Colunas);
            }
            gridControl_Tabelas.DataSource = myTabelas;
            // Both grids share one list, so an edit in either is immediately visible in the other.
            gridControl_Definicao.DataSource = myTabelas;
            gridControl_Colunas.DataSource = myColunas;
            textEdit_Descricao.Text = myDescricao_Lida;
            // The closed list of tables for exceptions must match the loaded rules before any
            // exception is edited.
            Atualizar_Lista_Tabelas();
            Atualizar_Pendente();
        }

        // ----- Assinaturas (o que diz se uma linha mudou) -----

        private static string Assinatura_Tabela(Regra_Tabela t)
            => $"{t.Ativa}|{t.Modo}|{t.Filtro?.Trim()}|{t.Exclui}|{t.Sem_Pai}";

        /// <summary>
        /// Assinatura_Tabela and Assinatura_Definicao split a table row into per-destination
        /// settings and general definition. Strings are trimmed, so added spaces are not a change,
        /// and a null string formats the same as an empty one. Example: Ativa true, Modo "A",
        /// Filtro null, Exclui false, Sem_Pai "E" gives "True|A||False|E".
        /// </summary>
        private static string Assinatura_Definicao(Regra_Tabela t)
            => $"{t.Ordem}|{t.Chave?.Trim()}|{t.Identidade?.Trim()}";

        /// <summary>
        /// Identifies an exception by table, column and scope. Example: "PEDIDO|OBS|False".
        /// Pendencias splits it on '|' to rebuild "PEDIDO.OBS".
        /// </summary>
        internal static string Chave_Coluna(Regra_Coluna c) => $"{c.Tabela}|{c.Coluna}|{c.Geral}";

        /// <summary>
        /// The content of an exception, compared to decide whether an existing key was altered.
        /// </summary>
        private static string Assinatura_Coluna(Regra_Coluna c)
            => c.Regra + "|" + c.Valor?.Trim() + "|" + c.Motivo?.Trim();

        /// <summary>
        /// Any code other than "I" and "N", including "V", is described as a fixed value.
        /// </summary>
        private static string Descrever_Regra(Regra_Coluna c) => c.Regra switch {
            "I" => "ignora",
            "N" => "só na inclusão",
            _ => "valor fixo " + c.Valor
        };

        // ----- Pendências e destaque -----

        private List<string> Pendencias() {
            // Lists the unsaved changes as messages for the label, the button state and the save
            // confirmation. The count is what matters to callers; an empty list means nothing to
            // save.
            List<string> pendencias = new List<string>();
            if (myRegras == null) return pendencias;
            // Both sides are trimmed and null is treated as empty, so clearing a null description
            // is not a change.
            if ((myRegras.Descricao ?? string.Empty).Trim() != (myDescricao_Lida ?? string.Empty).Trim())
                pendencias.Add($"Descrição: \"{myRegras.Descricao}\".");
            // Built from the live rules, which include rows added or removed through the grids'
            // BindingList.
            HashSet<string> tabelasNaTela = new HashSet<string>(myRegras.Tabelas.Select(t => t.Tabela), StringComparer.OrdinalIgnoreCase);
            foreach (string antiga in myTabelas_Lidas.Keys.Where(t => !tabelasNaTela.Contains(t)).OrderBy(t => t))
                pendencias.Add($"{antiga}: removida deste destino.");
            // myDefinicoes_Lidas is indexed directly, because any table found in myTabelas_Lidas
            // was recorded there by the same loop in Exibir.
            foreach (Regra_Tabela tabela in myRegras.Tabelas.OrderBy(t => t.Tabela)) {
                if (!myTabelas_Lidas.TryGetValue(tabela.Tabela, out string antes)) {
                    pendencias.Add($"{tabela.Tabela}: incluída (ordem {tabela.Ordem}).");
                    continue;
                }
                // The signature starts with Ativa, so StartsWith("True"/"False") tells whether
                // only the switch flipped. Example: "True|A||False|E" read and Ativa now false
                // yields "(desligada)".
                if (antes != Assinatura_Tabela(tabela))
                    pendencias.Add($"{tabela.Tabela}: regra do destino alterada" + (!tabela.Ativa && antes.StartsWith(true.ToString()) ? " (desligada)" : (tabela.Ativa && antes.StartsWith(false.ToString()) ? " (religada)" : string.Empty)) + ".");
                // A change to the general definition affects every destination that uses the
                // table, so the count of other destinations is added to the message.
                if (myDefinicoes_Lidas[tabela.Tabela] != Assinatura_Definicao(tabela))
                    pendencias.Add($"{tabela.Tabela}: definição geral alterada" + (tabela.Outros_Destinos > 0 ? $", vale também para outros {tabela.Outros_Destinos} destinos" : string.Empty) + ".");
            }
            HashSet<string> colunasNaTela = new HashSet<string>(myRegras.Colunas.Select(c => Chave_Coluna(c)), StringComparer.OrdinalIgnoreCase);
            // Exceção removida: só a de tabela que continua no destino.
            foreach (string antiga in myColunas_Lidas.Keys.Where(c => !colunasNaTela.Contains(c)).OrderBy(c => c)) {
                // Exceptions of a removed table are left out; the table's own removal message
                // already covers them.
                string[] partes = antiga.Split('|');
                if (tabelasNaTela.Contains(partes[0])) pendencias.Add($"{partes[0]}.{partes[1]}: exceção removida.");
            }
            // Sorted by table and column, so the list reads the same each time it is shown.
            foreach (Regra_Coluna coluna in myRegras.Colunas.OrderBy(c => c.Tabela).ThenBy(c => c.Coluna)) {
                string escopo = coluna.Geral ? "todos os destinos" : "só este destino";
                if (!myColunas_Lidas.TryGetValue(Chave_Coluna(coluna), out string antes))
                    pendencias.Add($"{coluna.Tabela}.{coluna.Coluna}: exceção incluída ({escopo}, {Descrever_Regra(coluna)}).");
                else if (antes != Assinatura_Coluna(coluna))
                    pendencias.Add($"{coluna.Tabela}.{coluna.Coluna}: exceção alterada ({escopo}, {Descrever_Regra(coluna)}).");
            }
            return pendencias;
        }

        /// <summary>
        /// Refreshes the pending label, repaints all three grids so the highlight follows the
        /// current snapshots, and updates the buttons.
        /// </summary>
        private void Atualizar_Pendente() {
            if (myRegras != null) {
                int total = Pendencias().Count;
                labelControl_Pendente.Text = total == 0
                    ? $"Nada pendente. {myRegras.Tabelas.Count} tabelas, {myRegras.Colunas.Count} exceções."
                    : $"{total} mudanças pendentes, em destaque. Salvar grava, Recarregar descarta.";
                labelControl_Pendente.Appearance.ForeColor = total == 0 ? Color.Empty : DXSkinColors.ForeColors.Warning;
            } else if (myDestinos.Count > 0 || myBase == null) {
                labelControl_Pendente.Text = myBase == null ? "Conecte uma base para ver as regras." : "Escolha o destino.";
                labelControl_Pendente.Appearance.ForeColor = Color.Empty;
            }
            // LayoutChanged makes the grids re-run RowCellStyle, which is where the highlight is
            // computed.
            gridView_Tabelas.LayoutChanged();
            gridView_Definicao.LayoutChanged();
            gridView_Colunas.LayoutChanged();
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Sorted names of the loaded tables, used by the Tabela editor in the exceptions grid.
        /// </summary>
        private void Atualizar_Lista_Tabelas() {
            myItem_Tabela.Items.Clear();
            if (myRegras != null)
                myItem_Tabela.Items.AddRange(myRegras.Tabelas.Select(t => t.Tabela).OrderBy(t => t).Cast<object>().ToArray());
        }

        /// <summary>
        /// Enables each control from access, loaded rules, pending edits and the focused row. It
        /// runs after every edit and focus change.
        /// </summary>
        internal void Gerenciar_Botoes() {
            bool possui = Possui_Acesso() && myRegras != null;
            // Pendencias is only computed when editing is possible; otherwise Salvar stays
            // disabled.
            bool pendente = possui && Pendencias().Count > 0;
            Regra_Tabela focada = Tabela_Focada();
            // The combo stays usable without access, so rules can still be viewed.
            comboBoxEdit_Destino.Enabled = myDestinos.Count > 0;
            textEdit_Descricao.Enabled = possui;
            simpleButton_Recarregar.Enabled = myRegras != null;
            simpleButton_Salvar.Enabled = pendente;
            simpleButton_Excluir_Destino.Enabled = possui;
            simpleButton_Incluir_Tabela.Enabled = possui;
            simpleButton_Remover_Tabela.Enabled = possui && focada != null;
            // Aligning uses the saved rules, so it is disabled while edits are pending and for
            // tables that are switched off.
            simpleButton_Alinhar_Tabela.Enabled = possui && !pendente && focada != null && focada.Ativa;
            simpleButton_Incluir_Excecao.Enabled = possui && myRegras.Tabelas.Count > 0;
            simpleButton_Remover_Excecao.Enabled = possui && gridView_Colunas.GetFocusedRow() is Regra_Coluna;
        }

        /// <summary>
        /// Always takes the row focused in the Tabelas grid, even when the user is on another tab.
        /// </summary>
        private Regra_Tabela Tabela_Focada()
            => myRegras != null ? gridView_Tabelas.GetFocusedRow() as Regra_Tabela : null;

        /// <summary>
        /// Commits any cell still being edited in each grid into its object, so Pendencias and the
        /// actions see the value being typed.
        /// </summary>
        private void Fechar_Edicao() {
            gridView_Tabelas.CloseEditor();
            gridView_Tabelas.UpdateCurrentRow();
            gridView_Definicao.CloseEditor();
            gridView_Definicao.UpdateCurrentRow();
            gridView_Colunas.CloseEditor();
            gridView_Colunas.UpdateCurrentRow();
        }

        // ----- Ações -----

        private void Incluir_Tabela() {
            // Lists the tables that can enter this destination, lets the user choose, reads each
            // chosen table's common columns and only then adds the rows. Nothing is added if any
            // step fails.
            if (myRegras == null) return;
            Fechar_Edicao();
            Exception erro = null;
            string erroConexao = string.Empty;
            List<Tabela_Disponivel> disponiveis = new List<Tabela_Disponivel>();
            ConexaoSqlClient objConexao = null;
            // First round trip: the connection is closed again before the dialog opens, so it is
            // not held while the user chooses.
            this.CALTARIX_Trabalho_Iniciar();
            try {
                erroConexao = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                if (string.IsNullOrEmpty(erroConexao))
                    erro = BriveVan.Negocios.Alreraismo.Alreraismo.Ler_Tabelas_Disponiveis(objConexao, myRegras.Destino_ID, out disponiveis);
            } catch (Exception ex) {
                erro = ex;
            } finally {
                clsAlreraismo_Apoio.Fechar(objConexao);
                this.CALTARIX_Trabalho_Descansar();
            }
            if (!string.IsNullOrEmpty(erroConexao)) {
                Util.Mensagem.Exibir_Aviso(erroConexao, this);
                return;
            }
            if (erro != null) {
                clsAlreraismo_Apoio.Exibir_Falha(erro, "ler as tabelas que podem entrar no destino", this);
                return;
            }
            // Drops every table already in the grid, saved or not, so a table cannot be added
            // twice.
            HashSet<string> tabelasNaTela = new HashSet<string>(myRegras.Tabelas.Select(t => t.Tabela), StringComparer.OrdinalIgnoreCase);
            disponiveis = disponiveis.Where(t => !tabelasNaTela.Contains(t.Tabela)).ToList();
            if (disponiveis.Count == 0) {
                Util.Mensagem.Exibir_Informacao("Não há tabela para incluir: todas as que existem nas duas bases e têm chave primária já estão no destino.", this);
                return;
            }
            List<Tabela_Disponivel> escolhidas;
            // Cancelling the dialog leaves the rules unchanged.
            using (frmAlreraismo_Tabela_Escolher frm = new frmAlreraismo_Tabela_Escolher(disponiveis)) {
                if (frm.ShowDialog(base.FindForm()) != DialogResult.OK) return;
                escolhidas = frm.Escolhidas;
            }
            // Escolheu: ler as colunas em comum agora, de cada tabela.
            Dictionary<string, List<string>> colunasPorTabela = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            // Second round trip, after the choice. Reading stops at the first failing table, and
            // the rows are added only after every table has been read.
            List<string> comuns = null;
            this.CALTARIX_Trabalho_Iniciar();
            try {
                erroConexao = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                if (string.IsNullOrEmpty(erroConexao)) {
                    foreach (Tabela_Disponivel tabela in escolhidas) {
                        erro = BriveVan.Negocios.Alreraismo.Alreraismo.Ler_Colunas_Tabela(objConexao, myRegras.Destino_ID, tabela.Tabela, out comuns);
                        if (erro != null) break;
                        colunasPorTabela[tabela.Tabela] = comuns;
                    }
                }
            } catch (Exception ex) {
                erro = ex;
            } finally {
                clsAlreraismo_Apoio.Fechar(objConexao);
                this.CALTARIX_Trabalho_Descansar();
            }
            if (!string.IsNullOrEmpty(erroConexao)) {
                Util.Mensagem.Exibir_Aviso(erroConexao, this);
                return;
            }
            if (erro != null) {
                clsAlreraismo_Apoio.Exibir_Falha(erro, "ler as colunas das tabelas escolhidas", this);
                return;
            }
            // New rows take the suggested order, key and identity. With no entry in the snapshots,
            // they show as included and highlighted.
            foreach (Tabela_Disponivel tabela in escolhidas) {
                myTabelas.Add(new Regra_Tabela {
                    Tabela = tabela.Tabela,
                    Ordem = tabela.Ordem,
                    Chave = tabela.Chave,
                    Identidade = tabela.Identidade
                });
                // Registering the common columns lets the exception editor offer this table's
                // columns before it is saved.
                myRegras.Colunas_Comuns[tabela.Tabela] = colunasPorTabela[tabela.Tabela];
            }
            Atualizar_Lista_Tabelas();
            Atualizar_Pendente();
            // A table whose primary key is generated automatically and that has no natural key is
            // only reported here. It is still added, and the user is told to fill the key in.
            List<string> semChave = escolhidas.Where(t => t.Chave_Automatica && string.IsNullOrWhiteSpace(t.Chave)).Select(t => t.Tabela).ToList();
            if (semChave.Count > 0)
                Util.Mensagem.Exibir_Aviso("A chave primária destas tabelas é número automático, e cada base gera o seu:\n\n"
                    + string.Join("\n", semChave) + "\n\nInforme a chave natural delas na aba Definição geral antes de salvar.", this);
        }

        /// <summary>
        /// Removes the focused table and its exceptions from the grids after confirmation. The
        /// deletion in the base happens only on save.
        /// </summary>
        private void Remover_Tabela() {
            Fechar_Edicao();
            Regra_Tabela tabela = Tabela_Focada();
            if (tabela == null) return;
            // Compared without regard to case, the same rule the snapshots use for table names.
            List<Regra_Coluna> excecoes = myRegras.Colunas.Where(c => string.Equals(c.Tabela, tabela.Tabela, StringComparison.OrdinalIgnoreCase)).ToList();
            string mensagem = $"Remover {tabela.Tabela} deste destino?\n\nAo salvar, as regras dela neste destino são apagadas e o trigger deixa de mandar a tabela para {myRegras.Base}.";
            // The message tells the user whether the general definition will also go, based on
            // whether other destinations use the table.
            if (tabela.Outros_Destinos == 0)
                mensagem += " Nenhum outro destino usa a tabela: a definição geral e as exceções gerais dela também são apagadas.";
            else
                mensagem += $" A definição geral fica, porque outros {tabela.Outros_Destinos} destinos usam a tabela.";
            mensagem += "\n\nPara só parar de mandar e guardar as regras, cancele e desmarque Ligada.";
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(mensagem, this) != DialogResult.Yes) return;
            // Exceptions go first, so none is left pointing at a table that is no longer in the
            // list.
            foreach (Regra_Coluna coluna in excecoes) myColunas.Remove(coluna);
            myTabelas.Remove(tabela);
            Atualizar_Lista_Tabelas();
            Atualizar_Pendente();
        }

        /// <summary>
        /// Opens the exception dialog with the loaded tables, their common columns and the existing
        /// keys, then adds the result as a new highlighted row.
        /// </summary>
        private void Incluir_Excecao() {
            if (myRegras == null || myRegras.Tabelas.Count == 0) return;
            Fechar_Edicao();
            // The table of the focused exception is passed to the dialog, or an empty string when
            // no exception is focused.
            string tabelaFocada = (gridView_Colunas.GetFocusedRow() as Regra_Coluna)?.Tabela ?? string.Empty;
            // The keys of existing exceptions go to the dialog, compared without regard to case
            // like the snapshots.
            HashSet<string> jaExiste = new HashSet<string>(myRegras.Colunas.Select(c => Chave_Coluna(c)), StringComparer.OrdinalIgnoreCase);
            Regra_Coluna nova;
            using (frmAlreraismo_Excecao frm = new frmAlreraismo_Excecao(myRegras.Tabelas.Select(t => t.Tabela), myRegras.Colunas_Comuns, jaExiste, tabelaFocada)) {
                if (frm.ShowDialog(base.FindForm()) != DialogResult.OK) return;
                nova = frm.Excecao;
            }
            myColunas.Add(nova);
            // The list index is turned into a row handle, because sorting or filtering can place
            // the new row elsewhere in the grid.
            gridView_Colunas.FocusedRowHandle = gridView_Colunas.GetRowHandle(myColunas.IndexOf(nova));
            Atualizar_Pendente();
        }

        private void Remover_Excecao() {
            Fechar_Edicao();
            if (gridView_Colunas.GetFocusedRow() is Regra_Coluna focada) {
                myColunas.Remove(focada);
                Atualizar_Pendente();
            }
        }

        // ----- Salvar -----

        private string Conferir() {
            // Checks the rules before saving and returns one problem per line, or an empty string
            // when there is none.
            List<string> pendencias = new List<string>();
            foreach (Regra_Coluna coluna in myRegras.Colunas) {
                // A row without a column is named "Tabela (sem coluna)" so the message still shows
                // where the problem is.
                string nome = string.IsNullOrWhiteSpace(coluna.Coluna) ? coluna.Tabela + " (sem coluna)" : coluna.Tabela + "." + coluna.Coluna;
                if (string.IsNullOrWhiteSpace(coluna.Coluna)) pendencias.Add(nome + ": escolha a coluna.");
                if (string.IsNullOrWhiteSpace(coluna.Motivo)) pendencias.Add(nome + ": o motivo é obrigatório.");
                if (coluna.Regra == "V" && string.IsNullOrWhiteSpace(coluna.Valor)) pendencias.Add(nome + ": valor fixo sem o valor.");
            }
            // Rows without a column were already reported above and are left out here. Example:
            // two rows "PEDIDO|OBS|False" that differ only in case form one group of two and
            // produce one message.
            foreach (IGrouping<string, Regra_Coluna> repetida in myRegras.Colunas.Where(c => !string.IsNullOrWhiteSpace(c.Coluna)).GroupBy(c => Chave_Coluna(c), StringComparer.OrdinalIgnoreCase).Where(g => g.Count() > 1))
                pendencias.Add(repetida.First().Tabela + "." + repetida.First().Coluna + ": exceção repetida (" + (repetida.First().Geral ? "todos os destinos" : "só este destino") + ").");
            // Order must be at least 1; zero or a negative number blocks the save.
            foreach (Regra_Tabela tabela in myRegras.Tabelas.Where(t => t.Ordem <= 0))
                pendencias.Add(tabela.Tabela + ": a ordem precisa ser maior que zero.");
            return string.Join("\n", pendencias);
        }

        /// <summary>
        /// Saves every pending change in one call, after validation and a typed confirmation, and
        /// then reads the rules again so the highlight clears.
        /// </summary>
        private void Salvar() {
            if (myRegras == null) return;
            // Closing the editors first makes a value still being typed count as pending.
            Fechar_Edicao();
            List<string> pendencias = Pendencias();
            // Nothing to save means no dialog at all.
            if (pendencias.Count == 0) return;
            string problemas = Conferir();
            if (!string.IsNullOrEmpty(problemas)) {
                Util.Mensagem.Exibir_Aviso("Corrija antes de salvar:\n\n" + problemas, this);
                return;
            }
            // Shows at most 25 changes. Example: 30 pending changes show 25 lines plus "... e mais
            // 5 mudanças."
            string lista = string.Join("\n", pendencias.Take(25));
            if (pendencias.Count > 25) lista += $"\n... e mais {pendencias.Count - 25} mudanças.";
            lista += myRegras.Alreraismo_Ligado
                ? "\n\nO alreraismo está ligado nesta base: os triggers são refeitos na hora, pelas regras novas."
                : "\n\nO alreraismo ainda não está ligado nesta base: as regras são validadas e gravadas, e nada vai para o destino até ligar.";
            lista += "\n\nSe a validação achar Erro, nada é gravado.";
            // The user must type the confirmation word; anything else cancels without touching the
            // base.
            if (!clsAlreraismo_Apoio.Confirmar_Digitado(this, $"Digite SIM para salvar {pendencias.Count} mudanças nas regras de {myRegras.Base}.", lista))
                return;

            Exception erro = null;
            string erroConexao = string.Empty;
            List<Regra_Mudanca> aplicadas = new List<Regra_Mudanca>();
            ConexaoSqlClient objConexao = null;
            // The ID is kept before saving, to read the same destination again afterwards.
            int destinoSelecionado = myRegras.Destino_ID;
            this.CALTARIX_Trabalho_Iniciar();
            try {
                // The session lock covers opening the connection and the save, and is released
                // before the connection is closed in finally.
                using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao()) {
                    erroConexao = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                    if (string.IsNullOrEmpty(erroConexao))
                        erro = BriveVan.Negocios.Alreraismo.Alreraismo.Salvar_Regras(objConexao, myRegras, clsAlreraismo_Apoio.Tecnico(), out aplicadas);
                }
            } catch (Exception ex) {
                erro = ex;
            } finally {
                clsAlreraismo_Apoio.Fechar(objConexao);
                this.CALTARIX_Trabalho_Descansar();
            }
            if (!string.IsNullOrEmpty(erroConexao)) {
                Util.Mensagem.Exibir_Aviso(erroConexao, this);
                return;
            }
            if (erro != null) {
                clsAlreraismo_Apoio.Exibir_Falha(erro, "salvar as regras. Nada foi gravado", this);
                return;
            }
            // The host is notified before the reread, and only on success.
            CALTARIX_Operacao_Feita?.Invoke(this, EventArgs.Empty);
            // Reading again replaces myRegras and the snapshots, so every highlight and the
            // pending count return to zero.
            Ler(destinoSelecionado);
            string resumo = string.Join("\n", aplicadas.Take(25).Select(m => m.Acao + (string.IsNullOrEmpty(m.Tabela) ? string.Empty : " (" + m.Tabela + ")")));
            if (aplicadas.Count > 25) resumo += $"\n... e mais {aplicadas.Count - 25}.";
            Util.Mensagem.Exibir_Informacao($"Regras salvas: {aplicadas.Count} mudanças, com o detalhe no Histórico.\n\n{resumo}\n\nTabela incluída ainda não tem no destino o que já existe aqui: use Alinhar Tabela nela.", this);
        }

        /// <summary>
        /// Deletes this destination's configuration in the base after a typed confirmation, then
        /// clears the screen.
        /// </summary>
        private void Excluir_Destino() {
            if (myRegras == null) return;
            Fechar_Edicao();
            // The table count comes from the saved snapshot, not from the grid, because only saved
            // tables exist in the base.
            string mensagem = $"A configuração de {myRegras.Base} é apagada: {myTabelas_Lidas.Count} tabelas e as exceções só deste destino. A definição geral de tabela que nenhum outro destino usa também sai.\n\n"
                + $"Os cadastros já gravados em {myRegras.Base} ficam como estão.";
            // The trigger note depends on whether other destinations remain in the combo.
            if (myRegras.Alreraismo_Ligado)
                mensagem += myDestinos.Count > 1 ? "\n\nOs triggers são refeitos para os outros destinos." : "\n\nEra o único destino: os triggers do alreraismo são apagados desta base.";
            if (Pendencias().Count > 0) mensagem += "\n\nAs mudanças não salvas na tela são descartadas.";
            if (!clsAlreraismo_Apoio.Confirmar_Digitado(this, $"Digite SIM para excluir o destino {myRegras.Base} desta base.", mensagem))
                return;

            Exception erro = null;
            string erroConexao = string.Empty;
            // The name is kept before the call because Exibir(null) clears myRegras before the
            // final message.
            string base_Destino = myRegras.Base;
            ConexaoSqlClient objConexao = null;
            this.CALTARIX_Trabalho_Iniciar();
            try {
                using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao()) {
                    erroConexao = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                    if (string.IsNullOrEmpty(erroConexao))
                        erro = BriveVan.Negocios.Alreraismo.Alreraismo.Excluir_Destino(objConexao, myRegras.Destino_ID, clsAlreraismo_Apoio.Tecnico());
                }
            } catch (Exception ex) {
                erro = ex;
            } finally {
                clsAlreraismo_Apoio.Fechar(objConexao);
                this.CALTARIX_Trabalho_Descansar();
            }
            if (!string.IsNullOrEmpty(erroConexao)) {
                Util.Mensagem.Exibir_Aviso(erroConexao, this);
                return;
            }
            if (erro != null) {
                clsAlreraismo_Apoio.Exibir_Falha(erro, $"excluir o destino {base_Destino}", this);
                return;
            }
            // The rules are cleared before the host is notified. The deleted destination stays in
            // the combo until Carregar runs again.
            Exibir(null);
            CALTARIX_Operacao_Feita?.Invoke(this, EventArgs.Empty);
            Util.Mensagem.Exibir_Informacao($"Destino {base_Destino} excluído.", this);
        }

        /// <summary>
        /// Compares the focused table with the destination, then, after confirmation, writes what
        /// is missing and, unless the table only inserts, what differs.
        /// </summary>
        private void Alinhar_Tabela() {
            Fechar_Edicao();
            Regra_Tabela tabela = Tabela_Focada();
            if (myRegras == null || tabela == null) return;
            // Blocked while anything is pending, not only edits to this table, because alignment
            // uses the rules saved in the base.
            if (Pendencias().Count > 0) {
                Util.Mensagem.Exibir_Aviso("Há mudanças não salvas. Salve ou recarregue antes de alinhar: o alinhamento usa as regras gravadas.", this);
                return;
            }
            Exception erro = null;
            string erroConexao = string.Empty;
            List<Diferenca_Resumo> diferencas = new List<Diferenca_Resumo>();
            ConexaoSqlClient objConexao = null;
            this.CALTARIX_Trabalho_Iniciar();
            try {
                erroConexao = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                if (string.IsNullOrEmpty(erroConexao))
                    erro = BriveVan.Negocios.Alreraismo.Alreraismo.Ler_Diferencas_Tabela(objConexao, myRegras.Destino_ID, tabela.Tabela, out diferencas);
            } catch (Exception ex) {
                erro = ex;
            } finally {
                clsAlreraismo_Apoio.Fechar(objConexao);
                this.CALTARIX_Trabalho_Descansar();
            }
            if (!string.IsNullOrEmpty(erroConexao)) {
                Util.Mensagem.Exibir_Aviso(erroConexao, this);
                return;
            }
            if (erro != null) {
                clsAlreraismo_Apoio.Exibir_Falha(erro, $"comparar {tabela.Tabela} com {myRegras.Base}", this);
                return;
            }
            // Totals are summed over every result row that the comparison returns.
            int faltam = diferencas.Sum(r => r.Faltam);
            // For a table in mode "I" differences do not count. Example: 0 missing and 7 different
            // with Modo "I" is reported as already aligned.
            int diferentes = tabela.Modo == "I" ? 0 : diferencas.Sum(r => r.Diferentes);
            // Any row carrying an error stops the alignment before anything is written.
            string problemas = string.Join("\n", diferencas.Where(r => r.Erro != string.Empty).Select(r => r.Erro));
            if (!string.IsNullOrEmpty(problemas)) {
                Util.Mensagem.Exibir_Aviso($"A comparação de {tabela.Tabela} deu erro:\n\n{problemas}", this);
                return;
            }
            // The "nothing different" clause appears only for tables that also update existing
            // rows.
            if (faltam == 0 && diferentes == 0) {
                Util.Mensagem.Exibir_Informacao($"{tabela.Tabela} já está alinhada em {myRegras.Base}: nada falta" + (tabela.Modo == "I" ? string.Empty : " nem está diferente") + ".", this);
                return;
            }
            // The message shows the raw number of differing rows even in mode "I", so the user
            // sees what will be left as it is.
            string mensagem = $"{tabela.Tabela} em {myRegras.Base}: faltam {faltam:N0}, diferentes {diferencas.Sum(r => r.Diferentes):N0}, chave colidida {diferencas.Sum(r => r.Colididas):N0}, sobram no destino {diferencas.Sum(r => r.Sobras):N0}.\n\n"
                + (tabela.Modo == "I" ? "A tabela é só de inclusão: grava o que falta e não regrava o que está diferente." : "Grava o que falta e regrava o que está diferente com o valor desta base.")
                + "\n\nChave colidida nunca é gravada. O que sobra no destino não é apagado.";
            // Typed confirmation guards the write; declining ends without touching the
            // destination.
            if (!clsAlreraismo_Apoio.Confirmar_Digitado(this, $"Digite SIM para alinhar {tabela.Tabela} em {myRegras.Base}.", mensagem))
                return;
            List<Reconciliacao_Resultado> resultados = new List<Reconciliacao_Resultado>();
            this.CALTARIX_Trabalho_Iniciar();
            try {
                // A second connection, opened under the session lock like Salvar, is used for the
                // write.
                using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao()) {
                    erroConexao = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                    if (string.IsNullOrEmpty(erroConexao))
                        erro = BriveVan.Negocios.Alreraismo.Alreraismo.Aplicar_Reconciliacao_Tabela(objConexao, myRegras.Destino_ID, tabela.Tabela, false, clsAlreraismo_Apoio.Tecnico(), out resultados);
                }
            } catch (Exception ex) {
                erro = ex;
            } finally {
                clsAlreraismo_Apoio.Fechar(objConexao);
                this.CALTARIX_Trabalho_Descansar();
            }
            if (!string.IsNullOrEmpty(erroConexao)) {
                Util.Mensagem.Exibir_Aviso(erroConexao, this);
                return;
            }
            if (erro != null) {
                clsAlreraismo_Apoio.Exibir_Falha(erro, $"alinhar {tabela.Tabela}", this);
                return;
            }
            // The host is notified even when some result rows report errors; those errors are
            // appended to the summary below.
            CALTARIX_Operacao_Feita?.Invoke(this, EventArgs.Empty);
            string erroFinal = string.Join("\n", resultados.Where(r => r.Erro != string.Empty).Select(r => r.Erro));
            Util.Mensagem.Exibir_Informacao($"{tabela.Tabela} alinhada em {myRegras.Base}.\n\nGravados: {resultados.Sum(r => r.Gravadas):N0}\nAinda faltam: {resultados.Sum(r => r.Ainda_Faltam):N0}\nAinda diferentes: {resultados.Sum(r => r.Ainda_Diferentes):N0}\nChave colidida: {resultados.Sum(r => r.Colididas):N0}" + (string.IsNullOrEmpty(erroFinal) ? string.Empty : "\n\nErro:\n" + erroFinal), this);
        }
    }
}
