/*
 * Runs the KPI processing for a chosen period, either for one machine or for all equipment, and
 * can show the execution log. The constructor builds the controls and then calls
 * Inicializar_Componentes. That method registers Processar and Fechar as the confirm and cancel
 * actions, sets the previous month as the default period and fills the equipment list from its own
 * short-lived connection. Processar asks for confirmation and shows a busy state. It then reads
 * the period, the equipment and both checkboxes into a clsKPI_Equipamento_Param and runs
 * clsKPI.Processar on a new connection. The connection and the busy state are released in a
 * finally block before OK is returned.
 */
using CALTARIX;
using CALTARIX.Resources;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Objetos.Processamentos.KPI;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Producao.KPI
{
    /// <summary>
    /// Dialog that rebuilds the stored KPI data for a period, for all equipment or one machine, and
    /// returns OK once processing ends or Cancel when closed.
    /// </summary>
    public class frmKPI_Preparar_Repositorio : XtraForm
    {
        //======================================================================
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private CALTARIXPainelInfo evranoPainelInfo1;
        /// <summary>
        /// Holds the start and end that Processar passes to clsKPI. The designer sets fixed values,
        /// which Inicializar_Componentes then replaces with the previous month.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Periodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private SimpleButton simpleButton_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Gets its items in Inicializar_Componentes. Its Equipamento stays null until the user
        /// picks a machine, and Processar reads null as all equipment.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Equipamento_searchLookUpEdit uscFiltro_Equipamento_searchLookUpEdit_Equip;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Equipamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private CheckEdit checkEdit_Ignorar_Indisponiveis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CheckEdit checkEdit_Turno_24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;

        //======================================================================
        public frmKPI_Preparar_Repositorio()
        {
            // Creates every control field. The Click subscription and Inicializar_Componentes both
            // dereference these fields, so moving them above this call would throw
            // NullReferenceException.
            InitializeComponent();

            //Assinar eventos
            this.simpleButton_Log.Click += SimpleButton_Log_Click;

            // Must run after InitializeComponent, because it writes to the period, lookup and
            // button controls that InitializeComponent creates.
            Inicializar_Componentes();
        }
        //======================================================================
        private void SimpleButton_Log_Click(object sender, EventArgs e)
        {
            //------------------------------------------------------------------
            Util.Seguranca.Exibir_Log("clsOEE.Processar()");
            //------------------------------------------------------------------
        }
        //======================================================================

        //======================================================================
        private void Inicializar_Componentes()
        {
            //------------------------------------------------------------------
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this
                , Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16
                , Util.Guidelines.eTipo_Acao_Confirmacao.Processar
                , Util.Guidelines.eTipo_Acao_Desistencia.Fechar
                , Processar
                , Fechar);
            //------------------------------------------------------------------
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Parse( DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00"));
            // The default period is the whole previous month. Run on 15 March, the start is 1 Feb
            // 00:00, and adding one month then subtracting one day gives an end of 28 Feb 23:59
            // (29 Feb in a leap year). The seconds end up as 0, not the 59 set in the designer.
            evranoPeriodo_Periodo.CALTARIX_Data_Final   = DateTime.Parse(evranoPeriodo_Periodo.CALTARIX_Data_Inicial.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd 23:59"));
            //------------------------------------------------------------------
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // This connection serves only to fill the equipment list and is closed right after.
            // Processar opens its own connection.
            uscFiltro_Equipamento_searchLookUpEdit_Equip.CALTARIX_Carregar(conexao);
            conexao.Fechar();
            conexao = null;
            //------------------------------------------------------------------
            BriveVan.Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Log, Icones_16.Log_2, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            //------------------------------------------------------------------
        }
        //======================================================================
        private void Processar()
        {
            //------------------------------------------------------------------
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Processamento? Atenção, pode levar vários minutos.") == DialogResult.No) return;
            //------------------------------------------------------------------
            Util.Trabalho.Iniciar(true);
            //------------------------------------------------------------------
            ConexaoSqlClient Conexao = null;
            // If creating the connection or the KPI object throws, or if the processing itself
            // throws, the finally block still closes any open connection and ends the busy state
            // started by Iniciar. The exception then propagates, so DialogResult is not set to OK.
            try
            {
            // Conexao is declared null outside the try so the finally block can tell whether this
            // constructor ran before it closes the connection.
            Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The progress handler is attached before Processar is called, so progress notices
            // during the run reach the waiting message.
            clsKPI oKPI = new clsKPI(Util.Sessao.Sessao_Atual, Conexao);
            oKPI.CALTARIX_ProcessamentoAtual += delegate(object s, clsKPI_Equipamento_EventArgs e)
                {
                    // Shows something like "Processando apontamento 1.234 de 5.000 - <equipment>",
                    // with the N0 group separators taken from the current culture.
                    Util.Trabalho.Atualizar_Aviso("Processando apontamento " + e.Progresso_Atual.ToString("N0") + " de " + e.Total.ToString("N0") + " - " + e.Equipamento, true);
                };
            // A new parameter object is built on each run, so values from an earlier click never
            // carry over.
            clsKPI_Equipamento_Param oParams = new clsKPI_Equipamento_Param();
            // A null Equipamento means no machine was picked, so every equipment item is
            // processed.
            if (uscFiltro_Equipamento_searchLookUpEdit_Equip.Equipamento != null)
            {
                oParams.Equipamento_Especifico = uscFiltro_Equipamento_searchLookUpEdit_Equip.Equipamento;
            }
            else
            {
                // Writing null here states the all-equipment choice outright instead of relying on
                // the default that clsKPI_Equipamento_Param gives the field.
                oParams.Equipamento_Especifico = null;
            }
            
            // Unlike the availability box, this value is passed unchanged. The box starts
            // unchecked, so by default shift assignments are used rather than a fixed 24-hour
            // availability.
            oParams.Assumir_Turno_24_Horas = checkEdit_Turno_24.Checked;
            // The checkbox asks to skip days without defined availability, while the parameter
            // asks to process them, so the value is inverted. The box starts checked, so by
            // default those days are skipped.
            oParams.Processar_Sem_Disponibilidade = !checkEdit_Ignorar_Indisponiveis.Checked;
            // Runs on the UI thread and blocks until the whole period is processed. The connection
            // is closed only after this returns.
            oKPI.Processar(evranoPeriodo_Periodo.CALTARIX_Data_Inicial, evranoPeriodo_Periodo.CALTARIX_Data_Final, oParams);
            }
            finally
            {
            // Conexao is still null if its constructor threw, and the check avoids calling Fechar
            // in that case.
            if (Conexao != null) Conexao.Fechar();
            //------------------------------------------------------------------
            Util.Trabalho.Descansar();
            }
            //------------------------------------------------------------------
            this.DialogResult = DialogResult.OK;
            //------------------------------------------------------------------
        }
        //======================================================================
        private void Fechar()
        {
            //------------------------------------------------------------------
            this.DialogResult = DialogResult.Cancel;
            // DialogResult is set before Close so the caller reads Cancel, not whatever Processar
            // may have left.
            this.Close();
            //------------------------------------------------------------------
        }
        //======================================================================
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when the finalizer calls this method. Managed components
            // are released only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Must run in both branches. The base Form releases the window handle and disposes the
            // child controls, including layoutControl1 and everything added to it.
            base.Dispose(disposing);
        }
        //======================================================================
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton_Log = new SimpleButton();
            evranoPainelInfo1 = new CALTARIXPainelInfo();
            evranoPeriodo_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            uscFiltro_Equipamento_searchLookUpEdit_Equip = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Equipamento_searchLookUpEdit();
            layoutControlItem_Equipamento = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            checkEdit_Ignorar_Indisponiveis = new CheckEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEdit_Turno_24 = new CheckEdit();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Equipamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Indisponiveis.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Turno_24.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(checkEdit_Turno_24);
            layoutControl1.Controls.Add(checkEdit_Ignorar_Indisponiveis);
            layoutControl1.Controls.Add(uscFiltro_Equipamento_searchLookUpEdit_Equip);
            layoutControl1.Controls.Add(simpleButton_Log);
            layoutControl1.Controls.Add(evranoPainelInfo1);
            layoutControl1.Controls.Add(evranoPeriodo_Periodo);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(593, 1, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(541, 160);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Log
            // 
            simpleButton_Log.Location = new System.Drawing.Point(407, 47);
            simpleButton_Log.Name = "simpleButton_Log";
            simpleButton_Log.Size = new System.Drawing.Size(127, 22);
            simpleButton_Log.StyleController = layoutControl1;
            simpleButton_Log.TabIndex = 7;
            simpleButton_Log.Text = "Log de Execuções";
            // 
            // evranoPainelInfo1
            // 
            evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            evranoPainelInfo1.Location = new System.Drawing.Point(7, 7);
            evranoPainelInfo1.Margin = new Padding(2);
            evranoPainelInfo1.CALTARIX_Mensagem = "Informe o período que será processado e todos ou apenas um equipamento específico.";
            evranoPainelInfo1.Name = "evranoPainelInfo1";
            evranoPainelInfo1.Size = new System.Drawing.Size(527, 36);
            evranoPainelInfo1.TabIndex = 6;
            // 
            // evranoPeriodo_Periodo
            // 
            evranoPeriodo_Periodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            evranoPeriodo_Periodo.Location = new System.Drawing.Point(76, 47);
            evranoPeriodo_Periodo.Margin = new Padding(2);
            evranoPeriodo_Periodo.Name = "evranoPeriodo_Periodo";
            evranoPeriodo_Periodo.Size = new System.Drawing.Size(223, 20);
            evranoPeriodo_Periodo.TabIndex = 5;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, emptySpaceItem2, layoutControlItem3, layoutControlItem4, emptySpaceItem1, layoutControlItem1, layoutControlItem_Equipamento, layoutControlItem5 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(541, 160);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = evranoPeriodo_Periodo;
            layoutControlItem2.CustomizationFormText = "Período:";
            layoutControlItem2.Location = new System.Drawing.Point(0, 40);
            layoutControlItem2.MaxSize = new System.Drawing.Size(296, 0);
            layoutControlItem2.MinSize = new System.Drawing.Size(296, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(296, 26);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Período:";
            layoutControlItem2.TextSize = new System.Drawing.Size(66, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(296, 40);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(104, 26);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = evranoPainelInfo1;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 40);
            layoutControlItem3.MinSize = new System.Drawing.Size(104, 40);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(531, 40);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButton_Log;
            layoutControlItem4.Location = new System.Drawing.Point(400, 40);
            layoutControlItem4.MaxSize = new System.Drawing.Size(131, 26);
            layoutControlItem4.MinSize = new System.Drawing.Size(131, 26);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(131, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // uscFiltro_Equipamento_searchLookUpEdit_Equip
            // 
            uscFiltro_Equipamento_searchLookUpEdit_Equip.Equipamento = null;
            uscFiltro_Equipamento_searchLookUpEdit_Equip.Location = new System.Drawing.Point(76, 73);
            uscFiltro_Equipamento_searchLookUpEdit_Equip.Margin = new Padding(2);
            uscFiltro_Equipamento_searchLookUpEdit_Equip.Name = "uscFiltro_Equipamento_searchLookUpEdit_Equip";
            uscFiltro_Equipamento_searchLookUpEdit_Equip.Size = new System.Drawing.Size(458, 20);
            uscFiltro_Equipamento_searchLookUpEdit_Equip.TabIndex = 16;
            // 
            // layoutControlItem_Equipamento
            // 
            layoutControlItem_Equipamento.Control = uscFiltro_Equipamento_searchLookUpEdit_Equip;
            layoutControlItem_Equipamento.Location = new System.Drawing.Point(0, 66);
            layoutControlItem_Equipamento.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Equipamento.MinSize = new System.Drawing.Size(207, 24);
            layoutControlItem_Equipamento.Name = "layoutControlItem_Equipamento";
            layoutControlItem_Equipamento.Size = new System.Drawing.Size(531, 24);
            layoutControlItem_Equipamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Equipamento.Text = "Equipamento:";
            layoutControlItem_Equipamento.TextSize = new System.Drawing.Size(66, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 136);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(531, 14);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkEdit_Ignorar_Indisponiveis
            // 
            checkEdit_Ignorar_Indisponiveis.EditValue = true;
            checkEdit_Ignorar_Indisponiveis.Location = new System.Drawing.Point(7, 97);
            checkEdit_Ignorar_Indisponiveis.Name = "checkEdit_Ignorar_Indisponiveis";
            checkEdit_Ignorar_Indisponiveis.Properties.Caption = "Não Processar os Dias em que os Equipamentos estão sem disponibilidade definida";
            checkEdit_Ignorar_Indisponiveis.Size = new System.Drawing.Size(527, 19);
            checkEdit_Ignorar_Indisponiveis.StyleController = layoutControl1;
            checkEdit_Ignorar_Indisponiveis.TabIndex = 17;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEdit_Ignorar_Indisponiveis;
            layoutControlItem1.Location = new System.Drawing.Point(0, 90);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(531, 23);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // checkEdit_Turno_24
            // 
            checkEdit_Turno_24.Location = new System.Drawing.Point(7, 120);
            checkEdit_Turno_24.Name = "checkEdit_Turno_24";
            checkEdit_Turno_24.Properties.Caption = "Ingorar atribuição de Turnos e considerar Disponibilidade de 24 horas";
            checkEdit_Turno_24.Size = new System.Drawing.Size(527, 19);
            checkEdit_Turno_24.StyleController = layoutControl1;
            checkEdit_Turno_24.TabIndex = 18;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = checkEdit_Turno_24;
            layoutControlItem5.Location = new System.Drawing.Point(0, 113);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(531, 23);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // frmKPI_Preparar_Repositorio
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(541, 160);
            Controls.Add(layoutControl1);
            Name = "frmKPI_Preparar_Repositorio";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "KPI - Preparação de Repositório";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Equipamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Indisponiveis.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Turno_24.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }
    }
}
