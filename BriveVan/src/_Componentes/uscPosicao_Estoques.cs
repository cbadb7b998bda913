/*
 * A WinForms user control that looks up stock balances for one product and shows six of them, plus
 * the query time, in labels on a DevExpress layout control. A caller loads the data in one of two
 * ways. CALTARIX_Carregar runs on the calling thread and returns any exception.
 * CALTARIX_Carregar_Async runs the same queries on the BackgroundWorker and applies the result
 * when it finishes. Both build a Resumo_Saldos from the session, a connection and the product,
 * then run the stock, ordered and in-production loads in that order and pass the result to
 * Atualizar_Indicadores. CALTARIX_Limpar puts "N/A" back in every value label.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Repository;
using System.Data;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraTreeList;
using BriveVan.Negocios.Estoque.Resumo_Saldos;
using BriveVan.Objetos;

namespace BriveVan._Componentes
{
    public class uscPosicao_Estoques : System.Windows.Forms.UserControl
    {

        private BriveVan.Negocios.Estoque.Resumo_Saldos.Resumo_Saldos myResumo;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_DataHora;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Empenhado;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Disponivel;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Fisico;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem11;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Em_Producao;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem13;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Encomendado;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem15;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Saldo_Quarentena;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Load;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes writes to label
        /// fields that stay null until the designer code creates them.
        /// </summary>
        public uscPosicao_Estoques()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Fill makes the control take the whole client area of whatever container it is added
            // to.
            this.Dock = DockStyle.Fill;

            // Start with placeholders, so no value shows before the first load.
            CALTARIX_Limpar();
        }

        /// <summary>
        /// Resets all seven value labels, including the date and time. It is called at construction
        /// and after a failed async load, and callers can use it between products. It touches
        /// controls, so it belongs on the UI thread.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            simpleLabelItem_Saldo_Empenhado.Text = "N/A";
            simpleLabelItem_Saldo_Disponivel.Text = "N/A";
            simpleLabelItem_Saldo_Fisico.Text = "N/A";
            simpleLabelItem_Saldo_Encomendado.Text = "N/A";
            simpleLabelItem_Saldo_Em_Producao.Text = "N/A";
            simpleLabelItem_Saldo_Quarentena.Text = "N/A";

            simpleLabelItem_DataHora.Text = "N/A";
        }

        /// <summary>
        /// Returns null on success, or the caught exception instead of throwing. On failure the
        /// labels keep whatever they showed before. Must be called on the UI thread because it sets
        /// label texts.
        /// </summary>
        public Exception CALTARIX_Carregar(BriveVan.Objetos.clsProduto objProduto, 
                                        clsAlmoxarifado objAlmoxarifado = null, 
                                        CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // Set only when the connection is opened here, so a connection supplied by the caller
            // is never closed by this method.
            bool criouConexao = false;

            // If any of the three loads below throws, the remaining loads are skipped and
            // Atualizar_Indicadores is never reached.
            try
            {
                // Se não houver conexão, cria uma automática
                if (objConexao == null)
                {
                    // The connection is built from the logon connection string, the same source
                    // the async path uses for its own connection.
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    criouConexao = true;
                }

                //Atualizar
                Resumo_Saldos resumo = new Resumo_Saldos(Util.Sessao.Sessao_Atual, objConexao, objProduto);

                // Without a warehouse, the overload with no filter is used.
                if (objAlmoxarifado != null)
                {
                    resumo.Carregar_Saldo_Estoque(objAlmoxarifado);
                }
                else
                {
                    resumo.Carregar_Saldo_Estoque();
                }

                // The ordered and in-production loads always run with no warehouse filter,
                // whichever stock overload was chosen above.
                resumo.Carregar_Saldo_Encomendado();

                resumo.Carregar_Saldo_Em_Producao(true);

                // The labels are written only after all three loads have succeeded, so the display
                // never mixes fresh and stale balances.
                Atualizar_Indicadores(resumo);

                return null;
            }
            catch(Exception ex)
            {
                // Unlike the async path, this path does not call CALTARIX_Limpar. Showing the
                // error and clearing the labels is left to the caller.
                return ex;
            }
            finally
            {
                // Só fecha se foi criada por este método
                if (criouConexao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// DoWork runs on a pool thread, so it opens its own connection instead of taking one from
        /// the caller. RunWorkerAsync throws if the worker is still busy, so a new call must wait
        /// for the previous load to complete.
        /// </summary>
        public void CALTARIX_Carregar_Async(BriveVan.Objetos.clsProduto objProduto, clsAlmoxarifado objAlmoxarifado = null)
        {
            // Both delegates are declared and set to null before they are assigned. This lets the
            // completed lambda name itself and doWork to unsubscribe them, which C# would reject
            // for a variable that is not yet definitely assigned.
            System.ComponentModel.DoWorkEventHandler doWork = null;
            System.ComponentModel.RunWorkerCompletedEventHandler completed = null;

            doWork = (s, e) =>
            {
                // The connection is declared outside the try block so that finally can reach it
                // even when construction or a load throws.
                CALTARIX.ConexaoSqlClient conexao = null;

                try
                {
                    // Each run opens a new connection on the worker thread, so no connection is
                    // shared with the UI thread.
                    conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Consulta resumo do estoque usando a nova conexão
                    BriveVan.Negocios.Estoque.Resumo_Saldos.Resumo_Saldos resumo = new Resumo_Saldos(Util.Sessao.Sessao_Atual, conexao, objProduto);

                    // This is the same warehouse branch and call order as the synchronous path.
                    if (objAlmoxarifado != null)
                    {
                        resumo.Carregar_Saldo_Estoque(objAlmoxarifado);
                    }
                    else
                    {
                        resumo.Carregar_Saldo_Estoque();
                    }

                    resumo.Carregar_Saldo_Encomendado();
                    resumo.Carregar_Saldo_Em_Producao(true);

                    // Detach the connection, because finally closes it and the result outlives
                    // this handler.
                    resumo.Conexao = null;

                    // Result holds either a Resumo_Saldos or an Exception, and the completed
                    // handler tells them apart by type.
                    e.Result = resumo;
                }
                catch (Exception ex)
                {
                    // Catching here keeps the exception in Result. If it escaped DoWork,
                    // BackgroundWorker would put it in Error, and reading Result in the completed
                    // handler would then throw.
                    e.Result = ex;
                }
                finally
                {
                    // The connection is closed only if it is still open, so a failure during
                    // construction or an already closed connection skips Fechar.
                    if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        conexao.Fechar();
                }
            };

            // RunWorkerCompleted is raised on the thread that started the worker, so the labels
            // are updated there.
            completed = (s, e) =>
            {
                // Detach both handlers so the next call runs only its own.
                this.backgroundWorker_Load.DoWork -= doWork;
                this.backgroundWorker_Load.RunWorkerCompleted -= completed;

                // Result is never null here, because DoWork assigns it on both the success and the
                // failure path.
                if (e.Result is Resumo_Saldos)
                {
                    Atualizar_Indicadores(e.Result as Resumo_Saldos);
                }
                else if (e.Result is Exception)
                {
                    // On failure the labels go back to "N/A" rather than keeping the previous
                    // product's values. The exception is not passed on.
                    CALTARIX_Limpar();
                }
            };

            // The handlers are attached per call, so each closure captures this call's product and
            // warehouse.
            this.backgroundWorker_Load.DoWork += doWork;
            this.backgroundWorker_Load.RunWorkerCompleted += completed;

            // Inicia o processo
            this.backgroundWorker_Load.RunWorkerAsync();
        }

        /// <summary>
        /// Writes all seven labels from one Resumo_Saldos. Both load paths end here on the UI
        /// thread.
        /// </summary>
        private void Atualizar_Indicadores(BriveVan.Negocios.Estoque.Resumo_Saldos.Resumo_Saldos resumo)
        {
            // Uses the current culture's default date and time format.
            simpleLabelItem_DataHora.Text = resumo.Data_Hora_Consulta.ToString();

            // Shows at least one integer digit and two to six decimals, with separators from the
            // current culture. For example, 1234.5 becomes "1,234.50" in en-US and "1.234,50" in
            // pt-BR, and 0.1234567 becomes "0.123457".
            simpleLabelItem_Saldo_Empenhado.Text = resumo.Saldo_Empenhado.ToString("#,###,##0.00####");
            simpleLabelItem_Saldo_Disponivel.Text = resumo.Saldo_Disponivel.ToString("#,###,##0.00####");
            simpleLabelItem_Saldo_Fisico.Text = resumo.Saldo_Fisico.ToString("#,###,##0.00####");
            simpleLabelItem_Saldo_Encomendado.Text = resumo.Saldo_Encomendado.ToString("#,###,##0.00####");
            simpleLabelItem_Saldo_Em_Producao.Text = resumo.Saldo_Em_Producao.ToString("#,###,##0.00####");
            simpleLabelItem_Saldo_Quarentena.Text = resumo.Saldo_Quarentena.ToString("#,###,##0.00####");
        }

        /// <summary>
        /// When disposing is false, the call comes from a finalizer, and the managed components are
        /// left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row of columns, each with a caption label 17 high above a value label. The
        /// date column is 145 wide at x 0, and the balance columns are 110 wide at x 145, 270, 397,
        /// 518, 628 and 738. Spacers fill 255 to 270, 380 to 397 and 507 to 518. Filler fills 848
        /// to 1106. The caption texts and fonts are loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPosicao_Estoques));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_DataHora = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Empenhado = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem7 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Disponivel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem9 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Fisico = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem11 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Em_Producao = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem13 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Encomendado = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem15 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Saldo_Quarentena = new DevExpress.XtraLayout.SimpleLabelItem();
            this.backgroundWorker_Load = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_DataHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Empenhado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Disponivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Fisico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Em_Producao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Encomendado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Quarentena)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(249, 1354, 650, 623);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem6,
            this.simpleLabelItem4,
            this.simpleLabelItem_DataHora,
            this.simpleLabelItem3,
            this.simpleLabelItem_Saldo_Empenhado,
            this.emptySpaceItem3,
            this.simpleLabelItem1,
            this.simpleLabelItem7,
            this.simpleLabelItem_Saldo_Disponivel,
            this.emptySpaceItem1,
            this.simpleLabelItem2,
            this.simpleLabelItem9,
            this.simpleLabelItem_Saldo_Fisico,
            this.emptySpaceItem5,
            this.simpleLabelItem11,
            this.simpleLabelItem_Saldo_Em_Producao,
            this.simpleLabelItem13,
            this.simpleLabelItem_Saldo_Encomendado,
            this.simpleLabelItem15,
            this.simpleLabelItem_Saldo_Quarentena});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1106, 110);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(848, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(258, 110);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem4
            // 
            this.simpleLabelItem4.AllowHotTrack = false;
            this.simpleLabelItem4.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem4.AppearanceItemCaption.Font")));
            this.simpleLabelItem4.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem4.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem4.MaxSize = new System.Drawing.Size(145, 17);
            this.simpleLabelItem4.MinSize = new System.Drawing.Size(145, 17);
            this.simpleLabelItem4.Name = "simpleLabelItem4";
            this.simpleLabelItem4.Size = new System.Drawing.Size(145, 17);
            this.simpleLabelItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem4, "simpleLabelItem4");
            this.simpleLabelItem4.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_DataHora
            // 
            this.simpleLabelItem_DataHora.AllowHotTrack = false;
            this.simpleLabelItem_DataHora.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem_DataHora.AppearanceItemCaption.Font")));
            this.simpleLabelItem_DataHora.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_DataHora.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_DataHora.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_DataHora.Location = new System.Drawing.Point(0, 17);
            this.simpleLabelItem_DataHora.Name = "simpleLabelItem_DataHora";
            this.simpleLabelItem_DataHora.Size = new System.Drawing.Size(145, 93);
            resources.ApplyResources(this.simpleLabelItem_DataHora, "simpleLabelItem_DataHora");
            this.simpleLabelItem_DataHora.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AllowHotTrack = false;
            this.simpleLabelItem3.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem3.AppearanceItemCaption.Font")));
            this.simpleLabelItem3.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem3.Location = new System.Drawing.Point(145, 0);
            this.simpleLabelItem3.MaxSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem3.MinSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(110, 17);
            this.simpleLabelItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem3, "simpleLabelItem3");
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Empenhado
            // 
            this.simpleLabelItem_Saldo_Empenhado.AllowHotTrack = false;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.BorderColor = System.Drawing.Color.Black;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Options.UseBorderColor = true;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Empenhado.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Empenhado.Location = new System.Drawing.Point(145, 17);
            this.simpleLabelItem_Saldo_Empenhado.MaxSize = new System.Drawing.Size(110, 0);
            this.simpleLabelItem_Saldo_Empenhado.MinSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Empenhado.Name = "simpleLabelItem_Saldo_Empenhado";
            this.simpleLabelItem_Saldo_Empenhado.Size = new System.Drawing.Size(110, 93);
            this.simpleLabelItem_Saldo_Empenhado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Empenhado, "simpleLabelItem_Saldo_Empenhado");
            this.simpleLabelItem_Saldo_Empenhado.TextSize = new System.Drawing.Size(133, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(255, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(15, 90);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem1.AppearanceItemCaption.Font")));
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.Location = new System.Drawing.Point(255, 90);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(15, 20);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(15, 20);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(15, 20);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem1, "simpleLabelItem1");
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(11, 16);
            // 
            // simpleLabelItem7
            // 
            this.simpleLabelItem7.AllowHotTrack = false;
            this.simpleLabelItem7.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem7.AppearanceItemCaption.Font")));
            this.simpleLabelItem7.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem7.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem7.Location = new System.Drawing.Point(270, 0);
            this.simpleLabelItem7.MaxSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem7.MinSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem7.Name = "simpleLabelItem7";
            this.simpleLabelItem7.Size = new System.Drawing.Size(110, 17);
            this.simpleLabelItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem7, "simpleLabelItem7");
            this.simpleLabelItem7.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Disponivel
            // 
            this.simpleLabelItem_Saldo_Disponivel.AllowHotTrack = false;
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Disponivel.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Disponivel.Location = new System.Drawing.Point(270, 17);
            this.simpleLabelItem_Saldo_Disponivel.MaxSize = new System.Drawing.Size(110, 0);
            this.simpleLabelItem_Saldo_Disponivel.MinSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Disponivel.Name = "simpleLabelItem_Saldo_Disponivel";
            this.simpleLabelItem_Saldo_Disponivel.Size = new System.Drawing.Size(110, 93);
            this.simpleLabelItem_Saldo_Disponivel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Disponivel, "simpleLabelItem_Saldo_Disponivel");
            this.simpleLabelItem_Saldo_Disponivel.TextSize = new System.Drawing.Size(133, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(380, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(17, 90);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem2.AppearanceItemCaption.Font")));
            this.simpleLabelItem2.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem2.Location = new System.Drawing.Point(380, 90);
            this.simpleLabelItem2.MaxSize = new System.Drawing.Size(17, 20);
            this.simpleLabelItem2.MinSize = new System.Drawing.Size(17, 20);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(17, 20);
            this.simpleLabelItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem2, "simpleLabelItem2");
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(11, 16);
            // 
            // simpleLabelItem9
            // 
            this.simpleLabelItem9.AllowHotTrack = false;
            this.simpleLabelItem9.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem9.AppearanceItemCaption.Font")));
            this.simpleLabelItem9.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem9.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem9.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem9.Location = new System.Drawing.Point(397, 0);
            this.simpleLabelItem9.MaxSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem9.MinSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem9.Name = "simpleLabelItem9";
            this.simpleLabelItem9.Size = new System.Drawing.Size(110, 17);
            this.simpleLabelItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem9, "simpleLabelItem9");
            this.simpleLabelItem9.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Fisico
            // 
            this.simpleLabelItem_Saldo_Fisico.AllowHotTrack = false;
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Fisico.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Fisico.Location = new System.Drawing.Point(397, 17);
            this.simpleLabelItem_Saldo_Fisico.MaxSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Fisico.MinSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Fisico.Name = "simpleLabelItem_Saldo_Fisico";
            this.simpleLabelItem_Saldo_Fisico.Size = new System.Drawing.Size(110, 93);
            this.simpleLabelItem_Saldo_Fisico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Fisico, "simpleLabelItem_Saldo_Fisico");
            this.simpleLabelItem_Saldo_Fisico.TextSize = new System.Drawing.Size(133, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(507, 0);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(11, 0);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(11, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(11, 110);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem11
            // 
            this.simpleLabelItem11.AllowHotTrack = false;
            this.simpleLabelItem11.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem11.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem11.Location = new System.Drawing.Point(518, 0);
            this.simpleLabelItem11.MaxSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem11.MinSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem11.Name = "simpleLabelItem11";
            this.simpleLabelItem11.Size = new System.Drawing.Size(110, 17);
            this.simpleLabelItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem11, "simpleLabelItem11");
            this.simpleLabelItem11.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Em_Producao
            // 
            this.simpleLabelItem_Saldo_Em_Producao.AllowHotTrack = false;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Em_Producao.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Em_Producao.Location = new System.Drawing.Point(518, 17);
            this.simpleLabelItem_Saldo_Em_Producao.MaxSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Em_Producao.MinSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Em_Producao.Name = "simpleLabelItem_Saldo_Em_Producao";
            this.simpleLabelItem_Saldo_Em_Producao.Size = new System.Drawing.Size(110, 93);
            this.simpleLabelItem_Saldo_Em_Producao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Em_Producao, "simpleLabelItem_Saldo_Em_Producao");
            this.simpleLabelItem_Saldo_Em_Producao.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem13
            // 
            this.simpleLabelItem13.AllowHotTrack = false;
            this.simpleLabelItem13.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem13.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem13.Location = new System.Drawing.Point(628, 0);
            this.simpleLabelItem13.MaxSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem13.MinSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem13.Name = "simpleLabelItem13";
            this.simpleLabelItem13.Size = new System.Drawing.Size(110, 17);
            this.simpleLabelItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem13, "simpleLabelItem13");
            this.simpleLabelItem13.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Encomendado
            // 
            this.simpleLabelItem_Saldo_Encomendado.AllowHotTrack = false;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Encomendado.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Encomendado.Location = new System.Drawing.Point(628, 17);
            this.simpleLabelItem_Saldo_Encomendado.MaxSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Encomendado.MinSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Encomendado.Name = "simpleLabelItem_Saldo_Encomendado";
            this.simpleLabelItem_Saldo_Encomendado.Size = new System.Drawing.Size(110, 93);
            this.simpleLabelItem_Saldo_Encomendado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Encomendado, "simpleLabelItem_Saldo_Encomendado");
            this.simpleLabelItem_Saldo_Encomendado.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem15
            // 
            this.simpleLabelItem15.AllowHotTrack = false;
            this.simpleLabelItem15.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem15.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem15.Location = new System.Drawing.Point(738, 0);
            this.simpleLabelItem15.MaxSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem15.MinSize = new System.Drawing.Size(110, 17);
            this.simpleLabelItem15.Name = "simpleLabelItem15";
            this.simpleLabelItem15.Size = new System.Drawing.Size(110, 17);
            this.simpleLabelItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem15, "simpleLabelItem15");
            this.simpleLabelItem15.TextSize = new System.Drawing.Size(133, 13);
            // 
            // simpleLabelItem_Saldo_Quarentena
            // 
            this.simpleLabelItem_Saldo_Quarentena.AllowHotTrack = false;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem_Saldo_Quarentena.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem_Saldo_Quarentena.Location = new System.Drawing.Point(738, 17);
            this.simpleLabelItem_Saldo_Quarentena.MaxSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Quarentena.MinSize = new System.Drawing.Size(110, 23);
            this.simpleLabelItem_Saldo_Quarentena.Name = "simpleLabelItem_Saldo_Quarentena";
            this.simpleLabelItem_Saldo_Quarentena.Size = new System.Drawing.Size(110, 93);
            this.simpleLabelItem_Saldo_Quarentena.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.simpleLabelItem_Saldo_Quarentena, "simpleLabelItem_Saldo_Quarentena");
            this.simpleLabelItem_Saldo_Quarentena.TextSize = new System.Drawing.Size(133, 13);
            // 
            // uscPosicao_Estoques
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscPosicao_Estoques";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_DataHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Empenhado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Disponivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Fisico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Em_Producao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Encomendado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Saldo_Quarentena)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
