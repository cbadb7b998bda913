/*
 * A DevExpress user control that lists synchronised tables from the SIQ integration in a dropdown
 * and shows a limited number of rows of the chosen one in a read-only grid. The host calls
 * Carregar first: on the first call it sets up the grid and the row-limit combo, and on each call
 * until one succeeds it loads the table list. Changing the table or the limit, or calling
 * Atualizar, runs one shared handler that queries the selected table and rebinds the grid. Two
 * flags hold the load state between calls, and Criar_Ribbon adds a close button to the host's
 * ribbon.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Negocios.Idiomas;
using static BriveVan.Util.Sessao;
using static BriveVan.Util;

namespace BriveVan.Integracoes.SIQ
{
    /// <summary>
    /// Screen that lists synchronised tables and shows up to the chosen number of rows of the
    /// selected one.
    /// </summary>
    public class uscManutencao_Sinc_SIQ_Tabelas : UserControl
    {
        /// <summary>
        /// Set true after the first Carregar, so Inicializar_Componentes runs only once for the
        /// control's lifetime.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// True only once Carregar_Tabelas has returned true; a failed or empty list leaves it
        /// false.
        /// </summary>
        private bool myTabelas_Carregadas;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tabelas;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Limite;
        private DevExpress.XtraEditors.LabelControl labelControl_Limite;

        public uscManutencao_Sinc_SIQ_Tabelas()
        {
            InitializeComponent();
            comboBoxEdit_Tabelas.SelectedIndexChanged += comboBoxEdit_Tabelas_SelectedIndexChanged;
            // The row-limit combo shares the table handler, so changing the limit re-runs the
            // query for the selected table with the new limit.
            comboBoxEdit_Limite.SelectedIndexChanged += comboBoxEdit_Tabelas_SelectedIndexChanged;
        }

        /// <summary>
        /// One-time setup called from Carregar: it shows the columns, expand, export and print
        /// buttons on the options bar, makes the grid read-only with auto filter, footer and group
        /// panel, and fills the limit combo.
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region Opções do grid

            // Binds the options bar to this grid view, so its export, print, column and expand
            // buttons act on the query results.
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Consulta;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

            #endregion

            #region Ajustar a aparência do grid

            // Headers wrap but rows stay on one line; zebra rows and horizontal lines only.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, objGridView_Atributos);

            #endregion

            // Fills the limit combo through the extension helper, passing 1000; the handler reads
            // the chosen value back with CALTARIX_Pegar_Limite_Linhas.
            ExtComboBoxEdit.CALTARIX_Carregar_Limite_Linhas(comboBoxEdit_Limite, 1000);
        }

        /// <summary>
        /// Returns true only when the list query succeeds, returns at least one row and the
        /// dropdown has been filled; on a query error it ends the busy state and shows the error
        /// with its technical detail.
        /// </summary>
        private bool Carregar_Tabelas()
        {
            DataSet dsTabelas;

            #region Consultar a lista de tabelas

            try
            {
                // The business object is built from the current session ID and connection string;
                // the handler builds its own instance for each query rather than sharing one.
                dsTabelas = new BriveVan.Negocios.Integracao.SIQ_Systems.SIQ(Sessao_Atual.ID, Logon.String_Conexao).Pegar_Lista_Tabelas();
            }
            catch (Exception ex)
            {
                // Ends the busy state before the warning opens, the same order the selection
                // handler uses.
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso_Longo(Mensagens_Telas.uscManutencao_Sinc_SIQ_Tabelas__Erro_Lista + Detalhe_Tecnico(ex));
                return false;
            }

            #endregion

            #region Validar

            // An empty list leaves the combo unfilled and returns false, so the next Carregar call
            // retries.
            if (dsTabelas.Tables[0].Rows.Count == 0)
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso(Mensagens_Telas.uscManutencao_Sinc_SIQ_Tabelas__Sem_Tabelas);
                return false;
            }

            #endregion

            #region Preencher o dropdown de tabelas

            // Batches the item additions so the dropdown refreshes once at EndUpdate.
            comboBoxEdit_Tabelas.Properties.BeginUpdate();

            // Each row must carry "sinonimo" and "tabela" columns; a missing column throws here,
            // outside the try block.
            foreach (DataRow objRow in dsTabelas.Tables[0].Rows)
            {
                // Each item pairs the row's "sinonimo" and "tabela" values; the handler later
                // passes the selected item's Chave to Pegar_Dados_Tabela.
                ExtComboBoxEdit.CALTARIX_Adicionar_Item(
                    comboBoxEdit_Tabelas.Properties,
                    objRow["sinonimo"].ToString(),
                    objRow["tabela"].ToString()
                );
            }

            // Starts with the first table selected.
            if (comboBoxEdit_Tabelas.Properties.Items.Count > 0)
            {
                comboBoxEdit_Tabelas.SelectedIndex = 0;
            }

            comboBoxEdit_Tabelas.Properties.EndUpdate();

            #endregion

            return true;
        }

        /// <summary>
        /// Public entry point that the host may call repeatedly; later calls only retry the table
        /// list if it has not loaded yet.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;

            // The flag keeps a failed or empty table load false, so a later Carregar call retries
            // the query while the grid setup still runs only once.
            if (!myTabelas_Carregadas)
            {
                myTabelas_Carregadas = Carregar_Tabelas();
            }
        }

        /// <summary>
        /// Shared by both error paths so every warning ends with the same detail block.
        /// </summary>
        private static string Detalhe_Tecnico(Exception ex)
        {
            // Produces a blank line, the technical-detail label, then the exception message on its
            // own line.
            return Environment.NewLine + Environment.NewLine + Mensagens.Integracao_Detalhe_Tecnico + Environment.NewLine + ex.Message;
        }

        /// <summary>
        /// Because it goes through the handler's guard, it does nothing while no table is selected.
        /// </summary>
        public void Atualizar()
        {
            // Re-runs the query for the current table and limit without changing the selection.
            comboBoxEdit_Tabelas_SelectedIndexChanged(comboBoxEdit_Tabelas, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the selected item's Chave and the chosen limit, asks the business object for that
        /// table's rows, and binds the first returned table to the grid.
        /// </summary>
        private void comboBoxEdit_Tabelas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns without querying while no table is selected, for example when the limit
            // changes before the table list has loaded.
            if (comboBoxEdit_Tabelas.SelectedItem == null || string.IsNullOrWhiteSpace(comboBoxEdit_Tabelas.SelectedItem.ToString()))
            {
                return;
            }

            // Starts the busy state that the finally block always ends, whether the query succeeds
            // or throws.
            Trabalho.Iniciar(true);

            try
            {
                // If this call throws, the rebinding below is skipped, so the grid keeps showing
                // the previous table's data.
                var ds = new BriveVan.Negocios.Integracao.SIQ_Systems.SIQ(Sessao_Atual.ID, Logon.String_Conexao)
                    .Pegar_Dados_Tabela(
                        ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Tabelas).Chave,
                        ExtComboBoxEdit.CALTARIX_Pegar_Limite_Linhas(comboBoxEdit_Limite)
                    );

                // Detaching the source and clearing the columns, including the three designer
                // columns, lets the view build columns from the new table's fields instead of
                // keeping the previous table's layout.
                gridControl_Consulta.DataSource = null;
                gridView_Consulta.Columns.Clear();
                gridControl_Consulta.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                // Descansar runs before the warning so the busy state ends while the message is
                // open; the finally block calls it again on every path.
                Trabalho.Descansar();
                // The selected item's text is formatted into the error message, so the warning
                // names the table that failed.
                Mensagem.Exibir_Aviso_Longo(string.Format(Mensagens_Telas.uscManutencao_Sinc_SIQ_Tabelas__Erro_Dados, comboBoxEdit_Tabelas.SelectedItem) + Detalhe_Tecnico(ex));
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Adds a "Fechar" group to the given ribbon page, holding a single close button.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup caltarixRibbonPageGroup_Fechar = ExtRibbonPage.CALTARIX_Criar_Grupo(
                objRibbonPage, "Fechar", "ribbonPageGroup_Fechar"
            );

            caltarixRibbonPageGroup_Fechar.Tag = "##";

            // The button's click closes the form that hosts this control.
            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(
                caltarixRibbonPageGroup_Fechar, null, true, false
            ).ItemClick += delegate { ParentForm.Close(); };
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Docks the option panel at the top, holding the table label and combo, the limit label
        /// and combo, and the options bar docked right; the grid fills the space below. Both combos
        /// disable text editing, so a value can only be picked from the list. The three designer
        /// columns are cleared the first time a table's data is bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Tabelas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Limite = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Limite = new DevExpress.XtraEditors.LabelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Limite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // panelControl_Opcoes_Grid
            this.panelControl_Opcoes_Grid.Controls.Add(this.comboBoxEdit_Limite);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl_Limite);
            this.panelControl_Opcoes_Grid.Controls.Add(this.comboBoxEdit_Tabelas);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl1);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1014, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // comboBoxEdit_Tabelas
            this.comboBoxEdit_Tabelas.Location = new System.Drawing.Point(50, 9);
            this.comboBoxEdit_Tabelas.Name = "comboBoxEdit_Tabelas";
            this.comboBoxEdit_Tabelas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Tabelas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tabelas.Size = new System.Drawing.Size(435, 20);
            this.comboBoxEdit_Tabelas.TabIndex = 3;
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(8, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Tabela:";
            // labelControl_Limite
            this.labelControl_Limite.Location = new System.Drawing.Point(497, 12);
            this.labelControl_Limite.Name = "labelControl_Limite";
            this.labelControl_Limite.Size = new System.Drawing.Size(34, 13);
            this.labelControl_Limite.TabIndex = 4;
            this.labelControl_Limite.Text = "Linhas:";
            // comboBoxEdit_Limite
            this.comboBoxEdit_Limite.Location = new System.Drawing.Point(537, 9);
            this.comboBoxEdit_Limite.Name = "comboBoxEdit_Limite";
            this.comboBoxEdit_Limite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Limite.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Limite.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Limite.TabIndex = 5;
            // caltarixOpcoesGridView
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(645, 2);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView.TabIndex = 0;
            // gridControl_Consulta
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1014, 464);
            this.gridControl_Consulta.TabIndex = 6;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Consulta });
            // gridView_Consulta
            this.gridView_Consulta.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Consulta.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn1,
                this.gridColumn2,
                this.gridColumn3});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // gridColumn1
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // gridColumn2
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // gridColumn3
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // uscDrummer_APS_Tabelas
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscDrummer_APS_Tabelas";
            this.Size = new System.Drawing.Size(1014, 500);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Limite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
