/*
 * Lists relationship channels in a read-only DevExpress grid filled from a stored procedure, and
 * drives the Novo, Detalhes, Excluir and Fechar buttons on a ribbon page handed in by the host.
 * Carregar configures the grid on its first call and reloads it on every call. A reload runs the
 * stored procedure on a worker thread, binds its first table and refocuses the row whose cana_pkey
 * matches the requested or previously focused key. The grid's progress panel doubles as the busy
 * flag that stops reloads from overlapping. Gerenciar_Ribbon does nothing until Criar_Ribbon has
 * stored the ribbon, and after that it enables Detalhes and Excluir only for exactly one selected
 * key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CALTARIX.Extensions;
using static BriveVan.Util;
using System.Threading.Tasks;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.CRM.Canais_Relacionamento
{
    /// <summary>
    /// Kept out of the designer toolbox; the control is built in code and needs a host form, whose
    /// ribbon page goes to Criar_Ribbon and which Fechar closes.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Canais_Relacionamento_Sintetico : System.Windows.Forms.UserControl
    {
        // --------------------------------------------------------------------------------
        // Propriedades
        // --------------------------------------------------------------------------------
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
        /// <summary>
        /// Stays false until the first Carregar, so Inicializar_Componentes runs only once and
        /// later calls only reload the grid.
        /// </summary>
        private bool myCarregado = false;
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Propriedades
        // --------------------------------------------------------------------------------
        public bool CALTARIX_Trabalhando
        {
            // The busy state has no field of its own; it is whether the grid's progress panel is
            // active, and Atualizar_Grid reads it to skip a reload while one is still running.
            get { return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {

                // True starts the panel over the grid and false stops it; Atualizar_Grid sets it
                // before the worker starts and clears it in its finally block.
                if (value == true) { this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(); }
                else { this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel(); }
            }
        }
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Construtores
        // --------------------------------------------------------------------------------
        public uscManutencao_Canais_Relacionamento_Sintetico()
        {
            //Inicializa os controles
            this.InitializeComponent();

            //Adiciona os eventos deste formulário
            this.gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Focus, selection and filter changes can each change which keys count as selected, so
            // all three re-evaluate the ribbon buttons; the double-click above passes null event
            // args, which the Detalhes handler never reads.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Procedimentos
        // --------------------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            // The options bar is bound to this grid view before its buttons are configured, so the
            // buttons act on this grid.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            
            // Only Colunas, Expandir, Exportar, Imprimir and Recolher are shown; the marking,
            // editing and processing buttons stay hidden, matching the read-only grid set up
            // below.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true; 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true; 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true; 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false; 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true; 

            // The extension applies these display settings in one call: no editing, an auto-filter
            // row, a search panel, zebra rows and column filtering, with single-row focus and no
            // selection checkboxes.
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,                                //Se é editavel ou não
                Quebrar_Linha_Header = DefaultBoolean.True,                     //Quebrar linha do cabecalho das colunas ou não
                Quebrar_Linha_Row = false,                                      //Se deve quebrar linha no conteudo
                Exibir_Auto_Filtro = DefaultBoolean.True,                       //Se exibe o auto filtro
                Exibir_Indicador_Registro = DefaultBoolean.False,               //Se mostra as setinhas ao lado da linha
                Exibir_Linhas_Horizontais = DefaultBoolean.True,                //Se mostra linhas horizontais ou não
                Exibir_Linhas_Verticais = DefaultBoolean.False,                 //Se mostra linhas verticais ou não
                Exibir_Linhas_Zebradas = DefaultBoolean.True,                   //Se mostra linhas zebradas ou não
                Exibir_Rodape = DefaultBoolean.False,                           //Se o exibe o rodapé com total ou não
                Exibir_Painel_Agrupamento = DefaultBoolean.False,               //Se exibe o pivot grid
                Exibir_Checkbox_Selecao = false,                                //Se exibe checkbox de selecao
                Exibir_Foco_Na_Selecao = true,                                  //Se exibe Foco da seleção (faixa na cor azul)
                Exibir_Painel_Busca = true,                                     //Se deve exibir busca
                Permitir_Filtrar_Coluna = true,                                 //Se deve permitir filtrar as colunas
            });

            // Sets the first button state; if Criar_Ribbon has not been called yet, this returns
            // at once.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Atualizar_Grid is async void and returns at its first await, so myCarregado becomes true
        /// before the data has arrived.
        /// </summary>
        public void Carregar()
        {
            //Caso não tenha carregado ainda, carrega
            if (this.myCarregado == false) { this.Inicializar_Componentes(); }

            //Atualiza o grid
            this.Atualizar_Grid();

            //Indica que carregou
            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty key means "refocus whatever row is focused when the new data arrives".
            this.Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Async void, so callers cannot await it; every exception is handled inside and passed to
        /// Erros.Processar_Erro, and the finally block always refreshes the ribbon and clears the
        /// busy flag, even on failure.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Não permite mais de um processamento ao mesmo tempo
            if (this.CALTARIX_Trabalhando) { return; }

            //Cria o objeto
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Canais_Relacionamento_Sintetico_Atualizar_Grid");

            //Informa que esta trabalhando
            this.CALTARIX_Trabalhando = true;

            try
            {
                //Popula o grid
                Exception objException = await Task.Run(() => this.Carregar_Stored_Procedure(objSP));
                // Carregar_Stored_Procedure returns a failure instead of throwing, so the error is
                // reported here on the UI thread after the await.
                if (objException == null)
                {
                    //Caso o código selecionado esteja vazio, atribui o codigo do item selecionado atual
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() == true && this.gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        // The current key is read before the new table is bound, while the focused
                        // row still belongs to the old data; if the cell is null, ToString throws
                        // and the key falls back to empty, so no row is refocused.
                        try { sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("cana_pkey").ToString(); }
                        catch { sID_Item_Selecionado = string.Empty; }
                    }
                     
                    //Popula o grid
                    this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];


                    //Foca no atributo específico do grid panel
                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
                    {
                        // Scans row handles 0 to RowCount-1 and compares upper-cased text, so a
                        // requested "ab1" matches a row holding "AB1"; if nothing matches, focus
                        // stays where the new binding left it.
                        for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                        {
                            if (this.gridView_Sintetico.GetRowCellValue(i, "cana_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                this.gridView_Sintetico.FocusedRowHandle = i;
                                // The first match wins; later rows with the same key are not
                                // checked.
                                break;
                            }
                        }
                    }
                }
                else { Erros.Processar_Erro(objException); }

            }
            catch (System.Exception ex) { Erros.Processar_Erro(ex); }
            finally { this.Gerenciar_Ribbon(); this.CALTARIX_Trabalhando = false; }
        }
        /// <summary>
        /// Runs on a worker thread through Task.Run and fills objSP.Retorno_DataSet. It returns
        /// null on success or the caught exception, and closes the connection in finally only if it
        /// is open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            //Cria o objeto
            CALTARIX.ConexaoSqlClient myConexao = null;
            try
            {
                //obtem conexao
                myConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                myConexao.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex) { return ex; }
            finally { if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) { myConexao.Fechar(); } }
        }

        /// <summary>
        /// CALTARIX_Pegar_Chaves collects the selected cana_pkey values; a count of one enables
        /// both buttons, and zero or several disable them. Any error, such as a missing button, is
        /// swallowed and leaves the buttons unchanged.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) { return; }

            try
            {
                //Obtém a quantidade de registros selecionados
                var objRegistros = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("cana_pkey");

                //Detalhes
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (objRegistros.Count == 1);

                //Excluir
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (objRegistros.Count == 1);

            }
            catch { }
        }

        /// <summary>
        /// Stores the page's ribbon so Gerenciar_Ribbon can find the buttons by name, adds the
        /// Principal and Fechar groups, then sets the initial button state for the current grid
        /// selection.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            //Cria uma referência do ribbon control
            this.myRibbonControl = objRibbonPage.Ribbon;

            //Grupo Principal
            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";//Faz o grupo sumir caso as permissões estejam bloqueadas
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;

            // Grupo Fechar 
            var objRibbonPageGroup_Principal_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Principal_Fechar.Tag = "##";//Faz o grupo sumir caso as permissões estejam bloqueadas
            objRibbonPageGroup_Principal_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { this.ParentForm.Close(); };

            //Gerencia os botões do ribbon
            Gerenciar_Ribbon();
        }
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Eventos
        // --------------------------------------------------------------------------------
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Caso nenhuma linha esteja selecionada, sai fora
            if (this.gridView_Sintetico.FocusedRowHandle < 0) { return; }

            //Pergunta se deseja excluir
            if (Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) { return; }

            //Cria o objeto
            string sID = this.gridView_Sintetico.GetFocusedRowCellValue("cana_pkey").ToString();
            // Uses its own connection, separate from the one Carregar_Stored_Procedure opens for
            // the reload, and closes it in finally whether or not the delete succeeded.
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                //Cria o objeto
                myConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // The channel object works with the current session and this connection; ID must
                // be set before Excluir.
                BriveVan.Objetos.clsCRM_Canal objcls = new BriveVan.Objetos.clsCRM_Canal(Sessao.Sessao_Atual, myConexao);
                objcls.ID = sID;

                //Exclui o objeto
                objcls.Excluir();

                //Refaz o grid
                this.Atualizar_Grid();

            }
            catch (System.Exception ex) { Erros.Processar_Erro(ex); } //Exibe erro caso ocorra
            finally { if (myConexao != null) { myConexao.Fechar(); } }
        }

        /// <summary>
        /// Also reached by double-clicking the grid with null args; it works on the focused row,
        /// not on the ribbon selection count.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Caso nenhuma linha esteja selecionada, sai fora
            if (this.gridView_Sintetico.FocusedRowHandle < 0) { return; }
            
            //Indica que está trabalhando
            Trabalho.Iniciar(true);

            //Carrega detalhes
            string sID = this.gridView_Sintetico.GetFocusedRowCellValue("cana_pkey").ToString();
            // The details form gets the key and loads its data while the busy indicator is
            // showing; the dialog opens only after Trabalho.Descansar.
            var objForm = new frmCanal_Relacionamento() { ID = sID };
            objForm.Carregar();

            //Indica que acabou de trabalhar
            Trabalho.Descansar();

            //Exibe detalhes
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                //Refaz o grid
                this.Atualizar_Grid(sID);

            }
        }

        /// <summary>
        /// Opens the details form with no ID; on OK the reload keeps the row that was focused
        /// before, not the newly created one.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Carrega detalhes
            var objForm = new frmCanal_Relacionamento();
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                //Refaz o grid
                this.Atualizar_Grid();
            }
        }
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Dispose e InitializeComponent
        // --------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "ID";
            this.gridColumn3.FieldName = "cana_pkey";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn5,
            this.gridColumn4,
            this.gridColumn3});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "cana_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "cana_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 220;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Observações";
            this.gridColumn4.FieldName = "cana_memo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 539;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Padrão";
            this.gridColumn5.FieldName = "cana_default";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 65;
            // 
            // uscManutencao_Canal_Relacionamento_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Canal_Relacionamento_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// The cana_pkey column is added to the view but never made visible, yet GetRowCellValue
        /// and CALTARIX_Pegar_Chaves still read their key from it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        // --------------------------------------------------------------------------------
    }
}
