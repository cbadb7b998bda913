/*
 * Shows a modal search over incoming invoices and returns the key of the row the user picks. The
 * constructor stores the caller's supplier id and number and builds the designer controls.
 * Inicializar_Componentes then presets the filters from those two values, and event handlers route
 * keys, buttons and grid gestures to three actions. Buscar reads the filter controls plus the
 * stored supplier id, runs a stored procedure and binds its first table to the grid. Selecionar
 * takes the first returned key, while Cancelar and the Limpar handler close with an empty key. The
 * search on Shown relies on the filters having been preset during construction.
 */
namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using CALTARIX;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.CALTARIXErro;
    using BriveVan.Componentes.CALTARIXPeriodo;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Global;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraPrinting;

    /// <summary>
    /// Search dialog for incoming supplier invoices. The caller reads
    /// CALTARIX_Nota_Fiscal_Entrada_Selecionada after closing: a key on OK from Selecionar, empty
    /// on OK from Limpar, and empty on Cancel.
    /// </summary>
    public class frmBuscar_Nota_Fiscal_Entrada : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Fornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Emitente;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Selecionar;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Entrada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;

        private string myFornecedor_ID = string.Empty;
        /// <summary>
        /// Number given by the caller. It is used only at setup, to prefill textEdit_Numero and to
        /// decide whether Shown searches. Later searches read the text box instead, so edits by the
        /// user take effect.
        /// </summary>
        private string myNumero = string.Empty;

        /// <summary>
        /// Starts empty and is set only by the closing paths. A dialog closed with the window's own
        /// close box, without any button, therefore also leaves it empty.
        /// </summary>
        public string CALTARIX_Nota_Fiscal_Entrada_Selecionada { get; private set; } = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public frmBuscar_Nota_Fiscal_Entrada(string sFornecedor_ID, string sNumero, bool Permitir_Limpar_Selecao)
        {
            // Null arguments are normalised to empty so the later whitespace checks and the
            // supplier parameter never see null.
            this.myFornecedor_ID = sFornecedor_ID ?? string.Empty;
            this.myNumero = sNumero ?? string.Empty;

            // InitializeComponent must run before Inicializar_Componentes and before the handlers
            // below are attached, because both use the controls it creates, which are null until
            // then.
            this.InitializeComponent();
            this.Inicializar_Componentes();
            // Limpar stays hidden unless the caller allows an empty selection.
            this.simpleButton_Limpar.Visible = Permitir_Limpar_Selecao;

            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Cancelar();
                }
            };

            this.Shown += (s, e) =>
            {
                // The search runs on Shown rather than in the constructor, so the progress panel
                // and any error dialog appear over a visible form. If the caller gave no criteria,
                // focus goes to the number field and nothing is loaded.
                if (!this.myNumero.IsNullOrWhiteSpace() || !this.myFornecedor_ID.IsNullOrWhiteSpace())
                {
                    this.Buscar();
                }
                else
                {
                    this.textEdit_Numero.Focus();
                }
            };

            // Both filter boxes share one handler, so Enter in either runs the same search with
            // every current filter.
            this.textEdit_Numero.KeyDown += this.TextEdit_KeyDown;
            this.textEdit_Emitente.KeyDown += this.TextEdit_KeyDown;

            // Buscar can run any number of times. Each run replaces the grid's data source with a
            // newly loaded table.
            this.simpleButton_Buscar.Click += (s, e) => this.Buscar();
            // Clearing returns OK with an empty key, unlike Cancel. This lets the caller tell
            // "remove the current invoice" apart from "leave unchanged".
            this.simpleButton_Limpar.Click += (s, e) => {
                this.CALTARIX_Nota_Fiscal_Entrada_Selecionada = string.Empty;
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
            this.simpleButton_Selecionar.Click += (s, e) => this.Selecionar();
            this.simpleButton_Cancelar.Click += (s, e) => this.Cancelar();

            // Double-click and Enter on the grid lead to the same Selecionar as the button, so all
            // three share its guard against an empty or blank key.
            this.gridView_Consulta.DoubleClick += (s, e) => this.Selecionar();
            this.gridView_Consulta.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.Selecionar();
                }
            };
        }

        /// <summary>
        /// Enter in either filter box searches and Escape cancels. This handler is attached to both
        /// text edits, and with KeyPreview on, an Escape from these boxes can reach Cancelar
        /// through both this handler and the form's own handler.
        /// </summary>
        private void TextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Buscar();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Cancelar();
            }
        }

        /// <summary>
        /// Closes with a Cancel result and an empty key. It is reached from the Cancelar button and
        /// from Escape, either at form level or in a filter box.
        /// </summary>
        private void Cancelar()
        {
            this.CALTARIX_Nota_Fiscal_Entrada_Selecionada = string.Empty;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            // The "bo_order_item" entry is added to svgImageCollection in InitializeComponent, so
            // this lookup depends on that call having run first.
            this.CALTARIX_Ajustar_Icone(this.svgImageCollection["bo_order_item"]);

            // KeyPreview makes the form see Escape before the focused control, so Escape cancels
            // from anywhere in the form.
            this.KeyPreview = true;

            // The grid settings are gathered in one object and applied by the single extension
            // call below. The grid is made non-editable, which suits its use here as a read-only
            // result list.
            ExtGridView.GridView_Atributos xAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };

            this.gridView_Consulta.CALTARIX_Ajustar_UI(xAtributos);

            this.caltarixPeriodo.CALTARIX_Exibir_CheckEdit = true;
            // These lines replace the period set in InitializeComponent with the last 180 days up
            // to now. For example, if the form opens at 15:00, the start is 15:00 on the day 180
            // days earlier, and Buscar later truncates it to that day's midnight with .Date.
            this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-180);
            this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;

            if (!this.myNumero.IsNullOrWhiteSpace())
            {
                this.textEdit_Numero.Text = this.myNumero;
                // A caller that passes a number is looking for one specific invoice, so the
                // 180-day window is dropped. Otherwise an older invoice with that number would
                // never be found.
                this.caltarixPeriodo.Desmarcar();
            }

            // The supplier filter is only available when the caller supplied a supplier. With no
            // id it stays unchecked and disabled, so @fiin_dist_fkey is never sent empty.
            this.checkEdit_Fornecedor.Checked = !this.myFornecedor_ID.IsNullOrWhiteSpace();
            // When an id is present, the box starts checked but stays enabled, so the user can
            // uncheck it to search across all suppliers.
            this.checkEdit_Fornecedor.Enabled = !this.myFornecedor_ID.IsNullOrWhiteSpace();
        }

        private void Selecionar()
        {
            // Only the first key is used. An empty result or a blank key leaves the dialog open
            // without changing the returned value.
            var Chaves = this.gridView_Consulta.CALTARIX_Pegar_Chaves("fiin_pkey", false);

            // Count is checked before Chaves[0] is read, so an empty list never causes an index
            // error.
            if (Chaves.Count == 0 || Chaves[0].IsNullOrWhiteSpace())
            {
                return;
            }

            // The key is trimmed because fixed-width char columns come back padded with spaces.
            this.CALTARIX_Nota_Fiscal_Entrada_Selecionada = Chaves[0].Trim();
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs on Shown, on the Buscar button, or on Enter in a filter box. Each run reads the
        /// filters fresh from the controls, and only the supplier id comes from a stored field.
        /// </summary>
        private void Buscar()
        {
            // The progress panel covers the grid while the query runs. Every exit path must pair
            // this call with CALTARIX_Trabalho_Descansar_ProgressPanel.
            this.gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);

            ConexaoSqlClient myConexao = null;

            try
            {
                // Each search opens its own connection from the logged-on user's connection
                // string, and the finally block below closes it.
                myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                var myStored = new Stored_Procedure("sp_frmBuscar_Nota_Fiscal_Entrada_Carregar");

                // When the period checkbox is cleared, both date parameters are left out instead
                // of being sent as null, so the procedure's own defaults apply to the dates.
                if (this.caltarixPeriodo.CALTARIX_Data_Preenchida)
                {
                    myStored.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Inicial.Date);
                    // The period control works in whole days, so the end bound is stretched to the
                    // last second of the final day. A final date of 10/03 becomes 10/03 23:59:59,
                    // which keeps invoices issued at any time that day.
                    myStored.Adicionar_Parametro("@data_final", SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Final.Date.AddDays(1).AddSeconds(-1));
                }

                // Number and issuer are always sent, trimmed, even when they are blank. An empty
                // box therefore reaches the procedure as an empty string, not as a missing
                // parameter as the dates do.
                myStored.Adicionar_Parametro("@numero", SqlDbType.VarChar, this.textEdit_Numero.Text.Trim());
                myStored.Adicionar_Parametro("@emitente", SqlDbType.VarChar, this.textEdit_Emitente.Text.Trim());

                if (this.checkEdit_Fornecedor.Checked)
                {
                    // The id is sent as received, without trimming, as a fixed-width char
                    // parameter.
                    myStored.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, this.myFornecedor_ID);
                }

                // Asks for a DataSet result, which is then read through Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(myStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The grid is bound to the first table only. The column FieldNames, and
                // "fiin_pkey" in Selecionar, must match what the procedure returns.
                this.gridControl_Consulta.DataSource = myStored.Retorno_DataSet.Tables[0];

                // The panel is released on both the success path and the error path, because the
                // finally block only closes the connection. Dropping either call would leave the
                // grid covered after that outcome.
                this.gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
                // Focus moves to the grid, so the user can press Enter to select a row without
                // clicking first.
                this.gridView_Consulta.Focus();
            }
            catch (Exception ex)
            {
                this.gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
                // Errors are handed to caltarixErro for processing. If the failure happens before
                // the data-source assignment, the grid keeps showing the previous results.
                var Erro = new caltarixErro();
                Erro.CALTARIX_Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is only closed if it actually opened. A failure in the
                // constructor leaves myConexao null, and a failed open leaves it in another state.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only the svgImageCollection created with it in InitializeComponent.
            // The child controls are disposed through the form's Controls collection by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuscar_Nota_Fiscal_Entrada));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Fornecedor = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Entrada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Emitente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Selecionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fornecedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emitente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Fornecedor);
            this.layoutControl1.Controls.Add(this.simpleButton_Buscar);
            this.layoutControl1.Controls.Add(this.gridControl_Consulta);
            this.layoutControl1.Controls.Add(this.textEdit_Emitente);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.caltarixPeriodo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(418, 378, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(862, 401);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Fornecedor
            // 
            this.checkEdit_Fornecedor.Location = new System.Drawing.Point(234, 31);
            this.checkEdit_Fornecedor.Name = "checkEdit_Fornecedor";
            this.checkEdit_Fornecedor.Properties.Caption = "Somente o fornecedor do título";
            this.checkEdit_Fornecedor.Size = new System.Drawing.Size(537, 20);
            this.checkEdit_Fornecedor.StyleController = this.layoutControl1;
            this.checkEdit_Fornecedor.TabIndex = 5;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopLeft;
            this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Buscar.Location = new System.Drawing.Point(781, 7);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(74, 71);
            this.simpleButton_Buscar.StyleController = this.layoutControl1;
            this.simpleButton_Buscar.TabIndex = 8;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Location = new System.Drawing.Point(7, 82);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(848, 317);
            this.gridControl_Consulta.TabIndex = 9;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Numero,
            this.gridColumn_Serie,
            this.gridColumn_Emissao,
            this.gridColumn_Entrada,
            this.gridColumn_Emitente,
            this.gridColumn_Filial,
            this.gridColumn_Valor});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "fiin_code";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 0;
            this.gridColumn_Numero.Width = 100;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "fiin_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 2;
            this.gridColumn_Emissao.Width = 90;
            // 
            // gridColumn_Serie
            // 
            this.gridColumn_Serie.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Serie.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Serie.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Serie.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Serie.Caption = "Série";
            this.gridColumn_Serie.FieldName = "fiin_type";
            this.gridColumn_Serie.Name = "gridColumn_Serie";
            this.gridColumn_Serie.OptionsColumn.FixedWidth = true;
            this.gridColumn_Serie.Visible = true;
            this.gridColumn_Serie.VisibleIndex = 1;
            this.gridColumn_Serie.Width = 50;
            // 
            // gridColumn_Entrada
            // 
            this.gridColumn_Entrada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Entrada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Entrada.Caption = "Entrada";
            this.gridColumn_Entrada.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Entrada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Entrada.FieldName = "fiin_in___date";
            this.gridColumn_Entrada.Name = "gridColumn_Entrada";
            this.gridColumn_Entrada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Entrada.Visible = true;
            this.gridColumn_Entrada.VisibleIndex = 3;
            this.gridColumn_Entrada.Width = 90;
            // 
            // gridColumn_Emitente
            // 
            this.gridColumn_Emitente.Caption = "Emitente";
            this.gridColumn_Emitente.FieldName = "emitente";
            this.gridColumn_Emitente.Name = "gridColumn_Emitente";
            this.gridColumn_Emitente.Visible = true;
            this.gridColumn_Emitente.VisibleIndex = 4;
            this.gridColumn_Emitente.Width = 270;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Filial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Filial.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Filial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "fiin_site";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 5;
            this.gridColumn_Filial.Width = 60;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "fiin_valu";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 6;
            this.gridColumn_Valor.Width = 110;
            // 
            // textEdit_Emitente
            // 
            this.textEdit_Emitente.Location = new System.Drawing.Point(475, 55);
            this.textEdit_Emitente.Name = "textEdit_Emitente";
            this.textEdit_Emitente.Size = new System.Drawing.Size(299, 20);
            this.textEdit_Emitente.StyleController = this.layoutControl1;
            this.textEdit_Emitente.TabIndex = 7;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(321, 55);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.MaxLength = 10;
            this.textEdit_Numero.Size = new System.Drawing.Size(71, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 6;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(10, 31);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(221, 43);
            this.caltarixPeriodo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 0);
            this.Root.Size = new System.Drawing.Size(862, 401);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(231, 75);
            this.layoutControlGroup1.Text = "Período de Emissão";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixPeriodo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(225, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(225, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(225, 48);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(231, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(543, 75);
            this.layoutControlGroup2.Text = "Outros Filtros";
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.checkEdit_Fornecedor;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(537, 24);
            this.layoutControlItem_Fornecedor.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Numero;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(175, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(175, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(175, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = " Número Parcial:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Emitente;
            this.layoutControlItem3.Location = new System.Drawing.Point(175, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(362, 24);
            this.layoutControlItem3.Text = " Emitente Parcial:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(74, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl_Consulta;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(852, 321);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_Buscar;
            this.layoutControlItem6.Location = new System.Drawing.Point(774, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(78, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(78, 1);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(78, 75);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Limpar);
            this.panelControl1.Controls.Add(this.simpleButton_Selecionar);
            this.panelControl1.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 401);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(862, 44);
            this.panelControl1.TabIndex = 1;
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Limpar.Location = new System.Drawing.Point(4, 5);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(119, 35);
            this.simpleButton_Limpar.TabIndex = 2;
            this.simpleButton_Limpar.Text = "Limpar Seleção";
            // 
            // simpleButton_Selecionar
            // 
            this.simpleButton_Selecionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Selecionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Selecionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Selecionar.ImageOptions.SvgImage")));
            this.simpleButton_Selecionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Selecionar.Location = new System.Drawing.Point(674, 5);
            this.simpleButton_Selecionar.Name = "simpleButton_Selecionar";
            this.simpleButton_Selecionar.Size = new System.Drawing.Size(91, 35);
            this.simpleButton_Selecionar.TabIndex = 1;
            this.simpleButton_Selecionar.Text = "Selecionar";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(769, 5);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(89, 35);
            this.simpleButton_Cancelar.TabIndex = 0;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_order_item", "image://svgimages/business objects/bo_order_item.svg");
            // 
            // frmBuscar_Nota_Fiscal_Entrada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 445);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmBuscar_Nota_Fiscal_Entrada";
            this.Text = "Selecionar Nota Fiscal de Entrada";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emitente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
