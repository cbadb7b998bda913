/*
 * Manages the box labels of one production batch inside a user control. Carregar stores the batch
 * ID and loads the grid. The generate button asks the database for produced boxes without a label
 * and inserts one label per box. The print button clears the session's earlier selection, then
 * renders a Code128 image of each checked label's serial and an ITF-14 image of its product GTIN,
 * stores both as Base64 PNG with a marking procedure, and opens a Crystal Report over the rows
 * tagged with the session ID. The batch ID in myMlfbr_id and the session ID are the state tying
 * grid, generation and report together, so Carregar must run before either button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CALTARIX;
using static BriveVan._Especifico.Dalsalin.UtilDalsalin;
using CALTARIX.Funcoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout;
using static BriveVan.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Dalsalin
{
    /// <summary>
    /// Label tab of a production batch detail: lists the box labels, creates labels for produced
    /// boxes, and prints the checked active ones through a Crystal Report.
    /// </summary>
    public class uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta : XtraUserControl
    {
        #region Componentes & Variáveis & Eventos


        #region Eventos
        public event EventHandler<FabricarEventArgs> CALTARIX_Fabricar;

        public event EventHandler<ExcluirEventArgs> CALTARIX_Excluir;
        #endregion


        #region Variáveis

        private string myMlfbr_id = string.Empty;

        /// <summary>
        /// Designer container released in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Componentes

        private LayoutControl layoutControl1;
        /// <summary>
        /// Grid of labels whose checkbox selection, turned on in Inicializar_Componentes, supplies
        /// the keys the print button reads.
        /// </summary>
        private GridControl gridControl_Etiquetas;
        private GridView gridView_Etiquetas;
        private LayoutControlGroup Root;
        private RibbonControl ribbonControl_Total;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem barButtonItem_Etiqueta;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem_Gerar_Etiqueta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        #endregion
        #endregion


        #region Inicialização
        /// <summary>
        /// Builds the designer controls, applies the grid options, then wires the two ribbon
        /// handlers; no data is loaded until Carregar is called.
        /// </summary>
        public uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures gridView_Etiquetas, which is
            // null until the designer code creates it.
            Inicializar_Componentes();

            #region eventos dos botões da faixa de opções

            // Asks for confirmation because generation inserts rows in the database and cannot be
            // undone from this screen.
            barButtonItem_Gerar_Etiqueta.ItemClick += (s, e) =>
            {
                // Answering No returns before the busy indicator starts, so nothing is written.
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração de etiquetas com base nas caixas produzidas?") == DialogResult.No)
                    return;

                // The busy indicator wraps both steps; Gerar_Etiquetas handles its own errors, so
                // the grid is refreshed and the indicator released even when generation fails.
                Trabalho.Iniciar(true);
                Gerar_Etiquetas();
                Atualizar_Grid();
                Trabalho.Descansar();
            };

            // Prints in three stages: validate the checked rows, mark them in the database with
            // their barcode images, then show the report and reload the grid.
            barButtonItem_Etiqueta.ItemClick += (sender, e) =>
            {
                // Reads the mletq_id values of the checked rows from the hidden gridColumn7, so
                // the key column must stay in the grid even though it is not visible.
                List<string> lIds = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Etiquetas, "mletq_id", true);

                if (lIds.Count == 0)
                {
                    Mensagem.Exibir_Aviso("Nenhuma etiqueta marcada para impressão.");
                    return;
                }

                // valida se não tem algum registro inativo marcado para impressão
                List<string> lInativa = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Etiquetas, "Situacao_Etiqueta", true);
                // A single INATIVA value among the checked rows aborts the whole print before any
                // database change, so the earlier selection is neither cleared nor replaced.
                foreach (string s in lInativa)
                {
                    if (s == "INATIVA")
                    {
                        Mensagem.Exibir_Aviso("Uma ou mais etiquetas marcadas estão inativas e não podem ser impressas.");
                        return;
                    }
                }

                Trabalho.Iniciar(true);
                ConexaoSqlClient con = null;
                try
                {
                    con = new ConexaoSqlClient(Logon.String_Conexao);

                    // limpa seleção dos registros anteriores marcados para impressão pelo usuário
                    con.Executar_Sql("UPDATE Meat_Lote_Fabricacao_PA_Etiquetas SET mletq_tag_selecao = NULL WHERE mletq_tag_selecao = " + Sessao.Sessao_Atual.ID);

                    // Each ID costs one SELECT and at most one marking call on the same
                    // connection; for example, three checked IDs give three SELECTs and up to
                    // three procedure calls.
                    foreach (string s in lIds)
                    {
                        // Keys that are not integers are skipped rather than failing the whole
                        // batch.
                        int iId;
                        if (!int.TryParse(s, out iId))
                            continue;

                        // preenche os códigos de barras em base64 para usar na tela de impressão
                        StringBuilder cmdsql = new StringBuilder();
                        cmdsql.AppendLine("SELECT mletq_barras, prod_codigo_gtin");
                        cmdsql.AppendLine("FROM Meat_Lote_Fabricacao_PA_Etiquetas");
                        cmdsql.AppendLine("INNER JOIN Product ON mletq_prod_fkey = prod_pkey");
                        cmdsql.AppendLine("WHERE");
                        cmdsql.AppendLine("    mletq_id = " + iId);
                        // Rows without a produced box (mletq_mlfpa_id null) return no data and are
                        // skipped, so they are never marked and never printed.
                        cmdsql.AppendLine("    AND NOT mletq_mlfpa_id IS NULL");

                        DataSet ds = con.Carregar_DataSet(cmdsql.ToString());
                        // The INNER JOIN also drops a label whose product has no Product row, so
                        // such a label is left unmarked as well.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables[0].Rows[0];
                            string s1 = dr["mletq_barras"].ToString();
                            string s2 = dr["prod_codigo_gtin"].ToString().Trim();

                            DevExpress.XtraEditors.BarCodeControl barCode = new BarCodeControl();
                            // Code128 encodes the serial text from mletq_barras unchanged; only
                            // the GTIN below is trimmed.
                            barCode.Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator();
                            barCode.Text = s1;
                            barCode.Width = 440;
                            barCode.Height = 75;

                            Image x = barCode.ExportToImage();
                            x.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            // The PNG Base64 text is sent to the marking procedure as a VarChar
                            // parameter.
                            string sBase64Barras = Imagens.Converter_Image_Para_Base64(x, ImageFormat.Png);

                            // A fresh control is created instead of reusing the first one, so no
                            // settings of the Code128 control carry over to the ITF-14 image.
                            barCode = new DevExpress.XtraEditors.BarCodeControl();
                            // ITF-14 encodes digits only, so prod_codigo_gtin is trimmed first;
                            // the Char column pads with spaces that would otherwise reach the
                            // generator.
                            barCode.Symbology = new DevExpress.XtraPrinting.BarCode.ITF14Generator();
                            barCode.Text = s2;
                            barCode.Width = 400;
                            barCode.Height = 75;
                            // The ITF-14 image is drawn without its digits, while the Code128
                            // control above leaves ShowText unchanged.
                            barCode.ShowText = false;

                            // The serial Code128 image is exported before rotating, so Width and
                            // Height above are its pre-rotation size; Rotate270 turns the 440x75
                            // image into 75x440, standing upright on the label.
                            x = barCode.ExportToImage();
                            // Same rotation as the serial image: the 400x75 ITF-14 image becomes
                            // 75x400, so both barcodes end up 75 pixels wide.
                            x.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            string sBase64GTIN = Imagens.Converter_Image_Para_Base64(x, ImageFormat.Png);

                            // marca registro para impressão
                            Stored_Procedure sp = new Stored_Procedure("sp_Dalsalin_uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta_Marcar_Para_Impressao");
                            // Passes the original key string s; it already parsed as an int above,
                            // so the Int parameter accepts it.
                            sp.Adicionar_Parametro("@mletq_id", SqlDbType.Int, s, false);
                            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID, false);
                            sp.Adicionar_Parametro("@mletq_barras_base64", SqlDbType.VarChar, sBase64Barras, false);
                            sp.Adicionar_Parametro("@mletq_gtin_base64", SqlDbType.VarChar, sBase64GTIN, false);
                            // Marking happens inside the loop, so a failure on a later ID leaves
                            // the earlier IDs already marked for this session.
                            con.Executar_Stored_Procedure(sp);
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Descansar runs here before the error dialog so the busy state is off while
                    // the message is shown; finally calls it again.
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // Closes only an open connection; a failure in the constructor leaves con
                    // null.
                    if (con != null && con.Estado_Conexao == ConnectionState.Open)
                        con.Fechar();

                    // Also runs on success, so the busy indicator is released before the report
                    // opens.
                    Trabalho.Descansar();
                }

                // Runs after the finally block, so the report is still shown when marking failed
                // partway; it then prints only the rows marked before the failure.
                try
                {
                    // A new report object is created on each click.
                    Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports rpt = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                    // The report finds its rows by the session ID written into mletq_tag_selecao
                    // by the marking procedure, not by the list of checked IDs.
                    rpt.CALTARIX_Adicionar_Parametro("@mletq_tag_selecao", Sessao.Sessao_Atual.ID);
                    // Rendering reports failures through its return value rather than by throwing,
                    // so an error is shown and the grid is still refreshed below.
                    Exception ex = rpt.CALTARIX_Renderizar_e_Exibir("Dalsalin_Etiqueta_CX_Serial.rpt", "");
                    if (ex != null)
                        Erros.Processar_Erro(ex, null);

                    // Reloads the grid so that any changes made by marking or printing appear.
                    Atualizar_Grid();
                    Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    // Catches failures from creating the report and from Atualizar_Grid, which has
                    // no error handling of its own.
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex, null);
                }
            };

            #endregion
        }

        #region CALTARIX: Componentes





        #region CALTARIX: Inicializar_Componentes
        /// <summary>
        /// Configura os componentes da janela.
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region Configuração dos componentes
            //------------------------------------------------------------------
            // Cria os atributos do objeto GridView.
            //------------------------------------------------------------------
            ExtGridView.GridView_Atributos GV_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            // Configura o objeto GridView.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Etiquetas, GV_Atributos);
            #endregion
        }

        #endregion

        /// <summary>
        /// Entry point for the host: stores the batch ID used by every later query and loads the
        /// grid. Call it before any ribbon button is used, or the procedures receive an empty ID.
        /// </summary>
        public void Carregar(string sMlfbr_id)
        {
            // Stored before loading because Atualizar_Grid reads the field for its @mlfbr_id
            // parameter.
            myMlfbr_id = sMlfbr_id;
            Atualizar_Grid();
        }

        /// <summary>
        /// Reloads the grid from the database for the current batch; the connection is closed
        /// before the table is bound.
        /// </summary>
        public void Atualizar_Grid()
        {
            // Opens a new connection on each reload; an exception here is not caught in this
            // method and goes to the caller.
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure sp = new Stored_Procedure("sp_Dalsalin_uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta_Atualizar_Grid");
            sp.Adicionar_Parametro("@mlfbr_id", SqlDbType.Int, myMlfbr_id, false);
            con.Carregar_Stored_Procedure(sp);
            con.Fechar();

            // Binds the first result table; its columns are matched by FieldName to the designer
            // columns, including mletq_id and Situacao_Etiqueta, which the print handler reads
            // back.
            gridControl_Etiquetas.DataSource = sp.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Asks the database which produced boxes of the batch still lack a label, then inserts one
        /// label per returned row, tagged with the current session. Runs on one connection; an
        /// error stops the loop, and labels already inserted stay.
        /// </summary>
        private void Gerar_Etiquetas()
        {
            ConexaoSqlClient con = null;
            try
            {
                con = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure sp = new Stored_Procedure("sp_Dalsalin_uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta_Gerar_Etiquetas");
                sp.Adicionar_Parametro("@mlfbr_id", SqlDbType.Int, myMlfbr_id, false);
                // The first result table lists the boxes still waiting for a label, each row
                // giving mlfpa_id and mlfpa_prod_fkey.
                con.Carregar_Stored_Procedure(sp);

                // With zero rows nothing is inserted, and the following grid refresh shows no new
                // labels.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Stored_Procedure spEtiqueta = new Stored_Procedure("sp_Dalsalin_uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta_Inserir");
                    spEtiqueta.Adicionar_Parametro("@mletq_mlfbr_id", SqlDbType.Int, myMlfbr_id, false);
                    spEtiqueta.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID, false);
                    // The product key goes as Char and the box ID as Int, matching the columns
                    // returned by the generating procedure.
                    spEtiqueta.Adicionar_Parametro("@mletq_prod_fkey", SqlDbType.Char, dr["mlfpa_prod_fkey"].ToString(), false);
                    // Convert.ToInt32 throws on a null mlfpa_id, which sends control to the catch
                    // and ends the loop at that row.
                    spEtiqueta.Adicionar_Parametro("@mlfpa_id", SqlDbType.Int, Convert.ToInt32(dr["mlfpa_id"]), false);
                    con.Executar_Stored_Procedure(spEtiqueta);
                }

                // Closed here only on success; the catch block closes the connection on failure.
                con.Fechar();

            }
            catch (Exception ex)
            {
                if (con != null && con.Estado_Conexao == ConnectionState.Open)
                    con.Fechar();

                // The error is shown and not rethrown, so the caller's grid refresh and indicator
                // release still run.
                Erros.Processar_Erro(ex, null);
            }
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container when it holds components, then lets the base class
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the ribbon docks at the top (57 pixels of the 493-pixel height) and
        /// the layout control fills the rest with the grid. Columns appear in VisibleIndex order,
        /// with Situação first. gridColumn7 has no VisibleIndex, so it stays hidden while still
        /// holding mletq_id for the print handler.
        /// </summary>
        private void InitializeComponent()
        {
            GridFormatRule gridFormatRule1 = new GridFormatRule();
            FormatConditionRuleValue formatConditionRuleValue1 = new FormatConditionRuleValue();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta));
            layoutControl1 = new LayoutControl();
            gridControl_Etiquetas = new GridControl();
            gridView_Etiquetas = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ribbonControl_Total = new RibbonControl();
            barButtonItem_Etiqueta = new BarButtonItem();
            barButtonItem_Gerar_Etiqueta = new BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            ribbonPageGroup2 = new RibbonPageGroup();
            gridColumn8 = new GridColumn();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)gridControl_Etiquetas).BeginInit();
            ((ISupportInitialize)gridView_Etiquetas).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)ribbonControl_Total).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(gridControl_Etiquetas);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 57);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(938, 436);
            layoutControl1.TabIndex = 2;
            layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Etiquetas
            // 
            gridControl_Etiquetas.Location = new Point(2, 2);
            gridControl_Etiquetas.MainView = gridView_Etiquetas;
            gridControl_Etiquetas.Name = "gridControl_Etiquetas";
            gridControl_Etiquetas.Size = new Size(934, 432);
            gridControl_Etiquetas.TabIndex = 4;
            gridControl_Etiquetas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Etiquetas });
            // 
            // gridView_Etiquetas
            // 
            gridView_Etiquetas.Columns.AddRange(new GridColumn[] { gridColumn8, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7 });
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.BackColor = Color.FromArgb(192, 255, 192);
            formatConditionRuleValue1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Appearance.Options.UseFont = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Greater;
            formatConditionRuleValue1.Value1 = 0;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridView_Etiquetas.FormatRules.Add(gridFormatRule1);
            gridView_Etiquetas.GridControl = gridControl_Etiquetas;
            gridView_Etiquetas.Name = "gridView_Etiquetas";
            gridView_Etiquetas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "prod_bar__code", "{0} etiquetas") });
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 250;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "prod_unit";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 60;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Emissão";
            gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn4.FieldName = "mletq_data_criacao";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Barras";
            gridColumn5.FieldName = "mletq_barras";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 5;
            gridColumn5.Width = 190;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Data da Impressão";
            gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn6.FieldName = "mletq_data_impressao";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 6;
            gridColumn6.Width = 125;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "mletq_id";
            gridColumn7.FieldName = "mletq_id";
            gridColumn7.Name = "gridColumn7";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(938, 436);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Etiquetas;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(938, 436);
            layoutControlItem1.TextVisible = false;
            // 
            // ribbonControl_Total
            // 
            ribbonControl_Total.AllowMinimizeRibbon = false;
            ribbonControl_Total.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Total.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Total.ExpandCollapseItem.Id = 0;
            ribbonControl_Total.Items.AddRange(new BarItem[] { ribbonControl_Total.ExpandCollapseItem, barButtonItem_Etiqueta, barButtonItem_Gerar_Etiqueta });
            ribbonControl_Total.Location = new Point(0, 0);
            ribbonControl_Total.MaxItemId = 28;
            ribbonControl_Total.Name = "ribbonControl_Total";
            ribbonControl_Total.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
            ribbonControl_Total.RibbonStyle = RibbonControlStyle.Office2019;
            ribbonControl_Total.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Total.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Total.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Total.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Total.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Total.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl_Total.ShowQatLocationSelector = false;
            ribbonControl_Total.ShowToolbarCustomizeItem = false;
            ribbonControl_Total.Size = new Size(938, 57);
            ribbonControl_Total.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Total.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Etiqueta
            // 
            barButtonItem_Etiqueta.Caption = "Imprimir Etiquetas";
            barButtonItem_Etiqueta.Id = 26;
            barButtonItem_Etiqueta.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Etiqueta.ImageOptions.SvgImage");
            barButtonItem_Etiqueta.Name = "barButtonItem_Etiqueta";
            // 
            // barButtonItem_Gerar_Etiqueta
            // 
            barButtonItem_Gerar_Etiqueta.Caption = "Gerar Etiquetas Pendentes";
            barButtonItem_Gerar_Etiqueta.Id = 27;
            barButtonItem_Gerar_Etiqueta.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Gerar_Etiqueta.ImageOptions.SvgImage");
            barButtonItem_Gerar_Etiqueta.Name = "barButtonItem_Gerar_Etiqueta";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Gerar_Etiqueta);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Etiqueta);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Situação";
            gridColumn8.FieldName = "Situacao_Etiqueta";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 0;
            gridColumn8.Width = 65;
            // 
            // uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(ribbonControl_Total);
            Name = "uscProcesso_Produtivo_Fluxo_Detalhe_PA_Etiqueta";
            Size = new Size(938, 493);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Etiquetas).EndInit();
            ((ISupportInitialize)gridView_Etiquetas).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)ribbonControl_Total).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
