/*
 * Shows the collection documents (arrecadação) linked to one own-issued invoice in a grid, and
 * lets the user link, unlink or inspect them from a ribbon. Carregar stores the invoice, decides
 * whether Atrelar and Remover are enabled, and fills the grid through Atualizar_Grid, which runs a
 * stored procedure keyed by the invoice ID. Atrelar and Remover each check the invoice and an
 * alteration directive, then call a business adjustment that writes at once. They reload the grid
 * only when Tratar_Retorno accepts the result. Detalhar opens the payable-title form for the key
 * in the focused row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Cobranca_Arrecadacao : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Invoice set by Carregar. Atrelar and Remover return early while it is null, but
        /// Atualizar_Grid reads its ID without a check, so Carregar must run before any reload.
        /// </summary>
        private BriveVan.Objetos.clsNota_Fiscal_Propria myNota_Fiscal_Propria;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atrelar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Arrecadacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Arrecadacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Arrecadacao;

        public uscNota_Fiscal_Propria_Cobranca_Arrecadacao()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        // -------------------------------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            // Makes the grid read-only, with zebra rows and no auto-filter row, record indicator
            // or grouping panel.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Arrecadacao,
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                });

            // Detalhar starts disabled in the designer and is enabled here without condition,
            // unlike Atrelar and Remover, which Carregar controls. Double-clicking the grid runs
            // the same action.
            barButtonItem_Detalhar.Enabled = true;
            barButtonItem_Detalhar.ItemClick += (s, e) => Detalhar();
            gridView_Arrecadacao.DoubleClick += (s, e) => Detalhar();

            barButtonItem_Atrelar.ItemClick += (s, e) => Atrelar();
            barButtonItem_Remover.ItemClick += (s, e) => Remover();
        }

        // -------------------------------------------------------------------------------------------
        private void Atrelar()
        {
            if (myNota_Fiscal_Propria == null)
            {
                return;
            }

            // The directive check receives a call-site name built from the full type name. A false
            // result ends the action silently.
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Atrelar()"))
            {
                return;
            }

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objFormulario;
            string sTopa_Pkey = string.Empty;
            bool bCALTARIX_Exibir_Janela_CALTARIX;

            // The busy indicator covers loading the pending list. Both the failure path and the
            // success path stop it with Descansar before any message or dialog appears.
            Util.Trabalho.Iniciar(true);

            uscNota_Fiscal_Propria_Cobranca_Arrecadacao_Atrelar objLista = new uscNota_Fiscal_Propria_Cobranca_Arrecadacao_Atrelar();

            try
            {
                objLista.Carregar(myNota_Fiscal_Propria.ID);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);
                objLista.Dispose();

                return;
            }

            Util.Trabalho.Descansar();

            // No pending documents means there is nothing to pick, so the user is warned and the
            // list is released without opening the dialog.
            if (objLista.Quantidade == 0)
            {
                Util.Mensagem.Exibir_Aviso("Não há documento de arrecadação desta filial pendente de atrelamento.");
                objLista.Dispose();

                return;
            }

            objFormulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // Runs when the user confirms the dialog. It copies the grid selection into the
            // captured local sTopa_Pkey and refuses confirmation while that is empty, so the value
            // checked after the dialog is the last one validated.
            objFormulario.CALTARIX_Formulario_Generico_Validar += delegate (object objSender, BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs objE)
            {
                sTopa_Pkey = objLista.Topa_Pkey_Selecionado;

                objE.CALTARIX_Preenchido = sTopa_Pkey != string.Empty;
                objE.CALTARIX_Mensagem_Nao_Preenchimento = "Selecione um documento de arrecadação no grid.";
            };

            bCALTARIX_Exibir_Janela_CALTARIX = objFormulario.CALTARIX_Exibir_Janela_UserControl("Atrelar Documento de Arrecadação",
                "Selecione um documento de arrecadação pendente de atrelamento. Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.",
                objLista, new Size(940, 480), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));

            // The list is disposed once the dialog closes, whatever the result; the selected key
            // was already copied by the validate handler.
            objLista.Dispose();

            // A cancelled dialog or an empty key ends here, with no write.
            if (!bCALTARIX_Exibir_Janela_CALTARIX || sTopa_Pkey == string.Empty)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Arrecadacao_Atrelar persists the link immediately, independent of saving the
            // invoice. The grid is reloaded only when Tratar_Retorno returns true.
            if (UtilNota_Fiscal_Propria.Tratar_Retorno(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Ajustes.Arrecadacao_Atrelar(myNota_Fiscal_Propria, sTopa_Pkey)))
            {
                Recarregar();
            }
        }

        // -------------------------------------------------------------------------------------------
        private void Remover()
        {
            if (myNota_Fiscal_Propria == null)
            {
                return;
            }

            if (gridView_Arrecadacao.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione no grid o documento de arrecadação a remover.");
                return;
            }

            // Both values are read by field name, including GridCol_Pkey, whose column is not made
            // visible. Convert.ToString turns a null cell into an empty string, so Trim cannot
            // fail.
            string sTopa_Pkey = Convert.ToString(gridView_Arrecadacao.GetRowCellValue(gridView_Arrecadacao.FocusedRowHandle, "GridCol_Pkey")).Trim();
            string sTitulo = Convert.ToString(gridView_Arrecadacao.GetRowCellValue(gridView_Arrecadacao.FocusedRowHandle, "GridCol_Documento")).Trim();

            // A row with no key is ignored without a message.
            if (sTopa_Pkey == string.Empty)
            {
                return;
            }

            // The directive is checked only after a usable key is found, so no directive prompt
            // appears when nothing is selected.
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Remover()"))
            {
                return;
            }

            // The document number from the focused row is shown in the question. Answering No
            // cancels before any write.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma desatrelamento do documento de arrecadação " + sTitulo + "? O título a pagar continua existindo, só deixa de pertencer a esta nota.") == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Same pattern as Atrelar: the unlink is written at once, and the grid refreshes only
            // on an accepted result.
            if (UtilNota_Fiscal_Propria.Tratar_Retorno(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Ajustes.Arrecadacao_Remover(myNota_Fiscal_Propria, sTopa_Pkey)))
            {
                Recarregar();
            }
        }

        // -------------------------------------------------------------------------------------------
        private void Recarregar()
        {
            // Wraps Atualizar_Grid so that a load failure after a write is reported through
            // Processar_Erro instead of propagating. Descansar stops the busy indicator on that
            // failure path.
            try
            {
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
        }
        
        // -------------------------------------------------------------------------------------------
        private void Detalhar()
        {
            if (gridView_Arrecadacao.FocusedRowHandle < 0)
            {
                return;
            }

            // The raw value is checked with IsNullOrWhiteSpace here and trimmed only when passed
            // to the form.
            string sTopa_Pkey = Convert.ToString(gridView_Arrecadacao.GetRowCellValue(gridView_Arrecadacao.FocusedRowHandle, "GridCol_Pkey"));

            if (string.IsNullOrWhiteSpace(sTopa_Pkey))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar.frmTitulo_Pagar formTitulo_Pagar = new BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar.frmTitulo_Pagar(false);

            // The form receives a payable-title object that carries only the trimmed key and a
            // null session.
            formTitulo_Pagar.Carregar(new BriveVan.Objetos.clsTitulo_Pagar((BriveVan.Objetos.clsSessao)null)
            {
                Pkey = sTopa_Pkey.Trim()
            });

            Util.Trabalho.Descansar();

            // Shown modally, owned by the form that contains this control.
            formTitulo_Pagar.ShowDialog(base.FindForm());
        }

        // -------------------------------------------------------------------------------------------
        public bool Somente_Consulta
        {
            // Read only inside Carregar, so it must be set before Carregar. Changing it later
            // leaves the buttons as they are until Carregar runs again.
            get;
            set;
        }

        // -------------------------------------------------------------------------------------------
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myNota_Fiscal_Propria = objNota_Fiscal_Propria;

            // Both conditions must hold. For example, an invoice that permits arrecadação but is
            // loaded with Somente_Consulta true gets both Atrelar and Remover disabled.
            bool bPermite = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Ajustes.Permite_Arrecadacao(objNota_Fiscal_Propria) && !Somente_Consulta;

            barButtonItem_Atrelar.Enabled = bPermite;
            barButtonItem_Remover.Enabled = bPermite;

            // Unlike Recarregar, exceptions from the load are not caught here; they reach the
            // caller of Carregar.
            Atualizar_Grid();
        }
        
        // -------------------------------------------------------------------------------------------
        private void Atualizar_Grid()
        {
            // A new connection is opened per refresh, using the logon connection string.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Cobranca_Arrecadacao_Atualizar_Grid");
                // The only parameter is the invoice ID, passed as an int to @fiou_id.
                objStored.Adicionar_Parametro("@fiou_id", SqlDbType.Int, myNota_Fiscal_Propria.ID, false);

                objConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Only the first result table is bound. Its column names must match the GridCol_*
                // field names that the grid columns and Remover and Detalhar read.
                gridControl_Arrecadacao.DataSource = objStored.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Runs on success and on failure, closing the connection only if it is still open.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        // -------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base
            // class finish.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // -------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Cobranca_Arrecadacao));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Arrecadacao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Arrecadacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Arrecadacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atrelar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arrecadacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arrecadacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arrecadacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Arrecadacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(600, 133);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Arrecadacao
            // 
            this.gridControl_Arrecadacao.Location = new System.Drawing.Point(2, 18);
            this.gridControl_Arrecadacao.MainView = this.gridView_Arrecadacao;
            this.gridControl_Arrecadacao.Name = "gridControl_Arrecadacao";
            this.gridControl_Arrecadacao.Size = new System.Drawing.Size(596, 113);
            this.gridControl_Arrecadacao.TabIndex = 4;
            this.gridControl_Arrecadacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Arrecadacao});
            // 
            // gridView_Arrecadacao
            // 
            this.gridView_Arrecadacao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pkey,
            this.gridColumn_Tipo,
            this.gridColumn_UF,
            this.gridColumn_Documento,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor});
            this.gridView_Arrecadacao.GridControl = this.gridControl_Arrecadacao;
            this.gridView_Arrecadacao.Name = "gridView_Arrecadacao";
            // 
            // gridColumn_Pkey
            // 
            this.gridColumn_Pkey.Caption = "Chave";
            this.gridColumn_Pkey.FieldName = "GridCol_Pkey";
            this.gridColumn_Pkey.Name = "gridColumn_Pkey";
            this.gridColumn_Pkey.Width = 80;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 0;
            this.gridColumn_Tipo.Width = 210;
            // 
            // gridColumn_UF
            // 
            this.gridColumn_UF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.Caption = "UF";
            this.gridColumn_UF.FieldName = "GridCol_UF";
            this.gridColumn_UF.Name = "gridColumn_UF";
            this.gridColumn_UF.Visible = true;
            this.gridColumn_UF.VisibleIndex = 1;
            this.gridColumn_UF.Width = 50;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 2;
            this.gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 3;
            this.gridColumn_Vencimento.Width = 100;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 100;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Arrecadacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(600, 133);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Arrecadacao
            // 
            this.layoutControlItem_Arrecadacao.Control = this.gridControl_Arrecadacao;
            this.layoutControlItem_Arrecadacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Arrecadacao.Name = "layoutControlItem_Arrecadacao";
            this.layoutControlItem_Arrecadacao.Size = new System.Drawing.Size(600, 133);
            this.layoutControlItem_Arrecadacao.Text = "Documentos de Arrecadação (SPED Registro C112):";
            this.layoutControlItem_Arrecadacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Arrecadacao.TextSize = new System.Drawing.Size(249, 13);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Atrelar,
            this.barButtonItem_Detalhar,
            this.barButtonItem_Remover});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(600, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atrelar
            // 
            this.barButtonItem_Atrelar.Caption = "Atrelar";
            this.barButtonItem_Atrelar.Enabled = false;
            this.barButtonItem_Atrelar.Id = 1;
            this.barButtonItem_Atrelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atrelar.ImageOptions.SvgImage")));
            this.barButtonItem_Atrelar.Name = "barButtonItem_Atrelar";
            // 
            // barButtonItem_Detalhar
            // 
            this.barButtonItem_Detalhar.Caption = "Detalhar";
            this.barButtonItem_Detalhar.Enabled = false;
            this.barButtonItem_Detalhar.Id = 2;
            this.barButtonItem_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // barButtonItem_Remover
            // 
            this.barButtonItem_Remover.Caption = "Remover";
            this.barButtonItem_Remover.Enabled = false;
            this.barButtonItem_Remover.Id = 3;
            this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
            this.barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atrelar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Remover);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // uscNota_Fiscal_Propria_Cobranca_Arrecadacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscNota_Fiscal_Propria_Cobranca_Arrecadacao";
            this.Size = new System.Drawing.Size(600, 190);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arrecadacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arrecadacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arrecadacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
