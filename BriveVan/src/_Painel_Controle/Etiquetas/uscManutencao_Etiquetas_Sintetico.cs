/*
 * Lists label records in a read-only DevExpress grid filled by a stored procedure, and adds ribbon
 * buttons that open editing, barcode, T-SQL, field-naming, test and duplicate dialogs for the
 * focused row. The grid reloads on the control's Load event, on the refresh button, and after most
 * dialogs return OK. The query runs on a worker thread through Task.Run, while the grid's progress
 * panel serves as a busy flag that drops overlapping reloads. Carregar runs the one-time grid
 * setup, and Criar_Ribbon stores the ribbon so Gerenciar_Ribbon can enable buttons by how many
 * rows are selected.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace BriveVan._Painel_Controle.Etiquetas
{
	/// <summary>
	/// Kept out of the designer toolbox; the control is created in code and set up through Carregar
	/// and Criar_Ribbon.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class uscManutencao_Etiquetas_Sintetico : UserControl
	{
        /// <summary>
        /// Stays null until Criar_Ribbon runs; until then Gerenciar_Ribbon returns at once.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar so Inicializar_Componentes runs only on the first call.
        /// </summary>
        private bool myCarregado = false;

        #region "DESIGNER"
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each FieldName must match a column name in the table the stored procedure returns, or
        /// that column shows blanks. gridColumn3 and gridColumn4 are never made Visible, so they
        /// start hidden. The svgImageCollection keys added here are looked up by name in
        /// Criar_Ribbon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Etiquetas_Sintetico));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(432, 2);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(108, 32);
            this.simpleButton_Atualizar_Grid.TabIndex = 1;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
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
            this.gridColumn7,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn6,
            this.gridColumn8,
            this.gridColumn5,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "cetqu_id";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 65;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Tipo de Uso e Aplicação";
            this.gridColumn1.FieldName = "cetus_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 200;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "cetqu_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Observações";
            this.gridColumn6.FieldName = "cetqu_observacoes";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 219;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "T-SQL Associado";
            this.gridColumn5.FieldName = "sqlqr_tsql";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Alterado Em";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "cetqu_data_alteracao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Alterado Por";
            this.gridColumn4.FieldName = "Alteracao_Cuse_Desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Width = 150;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("barcodeshowtext", "image://svgimages/reports/barcodeshowtext.svg");
            this.svgImageCollection.Add("editdatasource", "image://svgimages/dashboards/editdatasource.svg");
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("highlight", "image://svgimages/outlook inspired/highlight.svg");
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "RPT Associado";
            this.gridColumn8.FieldName = "cetqu_rpt";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            this.gridColumn8.Width = 150;
            // 
            // uscManutencao_Etiquetas_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Etiquetas_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region "PROPERTIES"
        /// <summary>
        /// Reads and drives the grid's progress panel; Atualizar_Grid also uses it as a reentrancy
        /// guard.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }

            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }


        #endregion


        #region "EVENTS"
        /// <summary>
        /// Wires the reload triggers, routes a double-click to the details action, and recomputes
        /// ribbon button states whenever focus, selection or the column filter changes.
        /// </summary>
        public uscManutencao_Etiquetas_Sintetico()
        {
            InitializeComponent();

            this.Load       += async delegate { await Atualizar_Grid(); };

            simpleButton_Atualizar_Grid.Click += async delegate
			{
				await Atualizar_Grid();
			};


			gridView_Sintetico.DoubleClick += delegate (object s, EventArgs ee)
			{
				// The details handler never reads its event args, so passing null is enough here.
				this.ObjBotao_Detalhes_ItemClick(s, null);
			};

			gridView_Sintetico.FocusedRowChanged += delegate
			{
				Gerenciar_Ribbon();
			};

			gridView_Sintetico.SelectionChanged += delegate
			{ 
				Gerenciar_Ribbon(); 
			};

			gridView_Sintetico.ColumnFilterChanged += delegate
			{ 
				Gerenciar_Ribbon(); 
			};
		}

		/// <summary>
		/// Binds the options bar to the grid, chooses which of its buttons appear, and applies the
		/// shared grid styling with editing turned off.
		/// </summary>
		private void Inicializar_Componentes()
		{
			caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

			gridView_Sintetico.CALTARIX_Ajustar_UI(
				   new ExtGridView.GridView_Atributos()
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
					   Permitir_Filtrar_Coluna = true
				   }
			   );

			// Has no effect if Criar_Ribbon has not run yet, because myRibbonControl is still
			// null.
			Gerenciar_Ribbon();
		}


		#endregion



		#region "METHODS"
		/// <summary>
		/// Later calls only set the flag again, so calling this more than once is harmless.
		/// </summary>
		public void Carregar()
		{
			if (!myCarregado)
			{
				this.Inicializar_Componentes();
			}

			myCarregado = true;
		}

		/// <summary>
		/// The empty ID means "refocus whatever row was focused before the reload".
		/// </summary>
		private async Task Atualizar_Grid()
		{
			await this.Atualizar_Grid(string.Empty);
		}

		/// <summary>
		/// Loads the data, swaps the grid's data source, then refocuses the row whose cetqu_id
		/// equals sID_Item_Selecionado, compared without regard to case.
		/// </summary>
		private async Task Atualizar_Grid(string sID_Item_Selecionado)
		{
            // A second click while a load is running is dropped instead of queued.
            if (this.CALTARIX_Trabalhando)
                return;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Etiquetas_Sintetico_Atualizar_Grid");

            // Set before the try so the finally block always clears it, even when the load fails.
            this.CALTARIX_Trabalhando = true;

			try
			{
                // The database call runs off the UI thread and returns its exception instead of
                // throwing it; the await resumes on the UI thread before the grid is touched.
                Exception Erro = await Task.Run(() => this.Carregar_Stored_Procedure(objSP));

                if (Erro == null)
                {
                    // With no ID given, the focused row's ID is read before the data source is
                    // replaced so the same record can be refocused after the reload.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        try
                        {
                            // A null cell makes ToString throw; the catch turns that into an empty
                            // ID, so no row is refocused.
                            sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("cetqu_id").ToString();
                        }
                        catch
                        {
                            sID_Item_Selecionado = string.Empty;
                        }
                    }

                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Scans row handles from 0 to RowCount-1 and stops at the first match; for
                        // example, an ID of "42" focuses the first row whose cetqu_id reads 42.
                        // With no match, focus stays where the grid put it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            if (gridView_Sintetico.GetRowCellValue(i, "cetqu_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    Util.Erros.Processar_Erro(Erro);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success, on error and after an exception alike, so button states and the
                // busy flag never stay stale.
                Gerenciar_Ribbon();

                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread. It opens a new connection with the logon string and fills
        /// objSP, whose Retorno_DataSet the caller reads afterwards. It returns null on success or
        /// the caught exception, and closes the connection only if it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient dbTemp = null;

            try
            {
                dbTemp = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                dbTemp.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (dbTemp != null && dbTemp.Estado_Conexao == System.Data.ConnectionState.Open)
                    dbTemp.Fechar();
            }
        }

        /// <summary>
        /// Detalhes needs at least one selected key; Duplicar, Codigo, TSQL and Dicionario need
        /// exactly one. For example, two selected rows enable only Detalhes. Any failure, such as a
        /// missing button name, stops the update without a message.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                List<string> lstSelecao = gridView_Sintetico.CALTARIX_Pegar_Chaves("cetqu_id", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled   = lstSelecao.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar", false).Enabled   = lstSelecao.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Codigo", false).Enabled     = lstSelecao.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_TSQL", false).Enabled       = lstSelecao.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Dicionario", false).Enabled = lstSelecao.Count == 1;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Must run before Gerenciar_Ribbon can do anything, because it stores the ribbon. The
        /// button names given here must match the names Gerenciar_Ribbon looks up.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");

            objGrupo1.Tag = "##";
            objGrupo1.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            objGrupo1.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            objGrupo1.CALTARIX_Criar_Botao("Duplicar", "barButtonItem_Duplicar", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar).ItemClick += ObjBotao_Duplicar_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo2 = objRibbonPage.CALTARIX_Criar_Grupo("Configurações", "ribbonPageGroup_Config");

            objGrupo1.Tag = "##";
            // Each image key must be one of the four keys added to svgImageCollection in
            // InitializeComponent.
            objGrupo2.CALTARIX_Criar_Botao("Mapear Códigos de Barra", "barButtonItem_Codigo", svgImageCollection["barcodeshowtext"]).ItemClick += ObjBotao_CodBar_ItemClick;
            objGrupo2.CALTARIX_Criar_Botao("Construir T-SQL", "barButtonItem_TSQL", svgImageCollection["editdatasource"]).ItemClick += ObjBotao_TSQL_ItemClick;
            objGrupo2.CALTARIX_Criar_Botao("Nomear Campos", "barButtonItem_Dicionario", svgImageCollection["highlight"]).ItemClick += ObjBotao_Dicionario_ItemClick;
            objGrupo2.CALTARIX_Criar_Botao("Processar Teste", "barButtonItem_Processar", svgImageCollection["weather_lightning"]).ItemClick += ObjBotao_Processar_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo3 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objGrupo3.Tag = "##";
            objGrupo3.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
			{
				this.ParentForm.Close();
			};

			// Sets the initial button states for the current selection, which may already be
			// loaded.
			Gerenciar_Ribbon();
		}

		/// <summary>
		/// Opens the field-naming dialog modally for the focused label; the grid is not reloaded
		/// afterwards.
		/// </summary>
		private void ObjBotao_Dicionario_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            int iCetqu_id = System.Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("cetqu_id").ToString());
			frmEtiqueta_Dicionario objForm = new frmEtiqueta_Dicionario(iCetqu_id);
			
            objForm.ShowDialog();
        }

		/// <summary>
		/// Opens the test dialog only for a label that has a linked query in cetqu_sqlqr_id. If
		/// that dialog returns OK, a non-modal preview opens as a child of the main MDI form.
		/// </summary>
		private void ObjBotao_Processar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            int iCetqu_id = System.Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("cetqu_id"));


            CALTARIX.ConexaoSqlClient dbTemp = null;

            try
            {
                dbTemp = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // A blank query ID shows a warning and stops; the finally block still closes the
                // connection.
                if (dbTemp.Pegar_Campo(string.Format("SELECT cetqu_sqlqr_id FROM CALTARIX_Etiquetas WHERE cetqu_id = {0}", iCetqu_id)).ToString().IsNullOrEmpty())
                {
                    Util.Mensagem.Exibir_Aviso("Para processar a etiqueta é necessário que ela possua um T-SQL Associado a ela.");
                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (dbTemp != null && dbTemp.Estado_Conexao == System.Data.ConnectionState.Open)
                    dbTemp.Fechar();
            }


            frmEtiquetas_Teste objTest = new frmEtiquetas_Teste();
            objTest.Cetqu_id = iCetqu_id;

            if (objTest.ShowDialog() == DialogResult.OK)
            {
                BriveVan.Utilitario.Etiquetas.frmEtiqueta_Preview objFormPreview = new Utilitario.Etiquetas.frmEtiqueta_Preview(iCetqu_id);
                
                objFormPreview.MdiParent = Util.FormularioMDI;
                objFormPreview.Show();
            }
        }
        /// <summary>
        /// Util.Trabalho brackets only the editor's construction and setup. The editor receives the
        /// label's query ID, a fixed menu parent ID and the label ID, and the grid reloads if it
        /// returns OK.
        /// </summary>
        private async void ObjBotao_TSQL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            BriveVan.Consultas._SQLQuery.frmDocumento_SQL_Editor objForm = new Consultas._SQLQuery.frmDocumento_SQL_Editor();

            objForm.ID = gridView_Sintetico.GetFocusedRowCellValue("cetqu_sqlqr_id").ToString();
            objForm.Menu_Pai = new Objetos.clsConsulta_SQL_Menu(null) { ID = "AAAAAAAA-AAAA-AAAA-AAAA-000000000012" };
            objForm.ID_Etiqueta = gridView_Sintetico.GetFocusedRowCellValue("cetqu_id").ToString();

            Util.Trabalho.Descansar();

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                await this.Atualizar_Grid();
            }
        }
        /// <summary>
        /// ID must be set before Carregar, which runs before the dialog is shown.
        /// </summary>
        private async void ObjBotao_CodBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            frmEtiqueta_Barcodes objForm = new frmEtiqueta_Barcodes();

            objForm.ID = gridView_Sintetico.GetFocusedRowCellValue("cetqu_id").ToString();
            objForm.Carregar();

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                await this.Atualizar_Grid();
            }
        }
        /// <summary>
        /// Also reached by double-clicking a grid row. It sets the label ID and calls Carregar
        /// under the busy indicator, then reloads the grid on OK.
        /// </summary>
        private async void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            frmEtiqueta objForm = new frmEtiqueta();

            objForm.ID = gridView_Sintetico.GetFocusedRowCellValue("cetqu_id").ToString();
            objForm.Carregar();

            Util.Trabalho.Descansar();

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                await this.Atualizar_Grid();
            }
        }
        private async void ObjBotao_Duplicar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

			int iCetquIdOrigem = System.Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("cetqu_id"));
			// Proposes the copy's name; for example, "Caixa " becomes "Caixa (cópia)".
			string sNome = gridView_Sintetico.GetFocusedRowCellValue("cetqu_nome").ToString().Trim() + " (cópia)";


            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

            // Cancelling the name prompt ends the action without changes.
            if (!objForm.CALTARIX_Exibir_Janela_TextEdit("Duplicar Etiqueta", "Nome da etiqueta nova. Ela recebe uma cópia do cadastro, dos códigos de barras, dos nomes dos campos e do T-SQL desta etiqueta.", true, ref sNome, false))
                return;


			Util.Trabalho.Iniciar(true);

			BriveVan.Negocios.Etiquetas.Etiqueta objListNegocio = new Negocios.Etiquetas.Etiqueta(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
			int iCetquIdNovo;

			// Runs synchronously on the UI thread and returns the new label's ID through
			// iCetquIdNovo together with any error.
			Exception ErroDuplicar = objListNegocio.Duplicar(iCetquIdOrigem, sNome, out iCetquIdNovo);

			Util.Trabalho.Descansar();

			if (ErroDuplicar != null)
			{
				Util.Erros.Processar_Erro(ErroDuplicar);
				return;
			}

			// Passes the new ID so the reload focuses the copy that was just created.
			await this.Atualizar_Grid(iCetquIdNovo.ToString());
		}

		/// <summary>
		/// Opens frmEtiqueta without setting ID or calling Carregar, unlike the details handler,
		/// and reloads on OK.
		/// </summary>
		private async void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

			frmEtiqueta frm = new frmEtiqueta();

			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				await this.Atualizar_Grid();
			}
		}
		#endregion

	}
}
