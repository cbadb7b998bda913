// Written from the pieces that use them (frmPonto_Apontamento.cs and .2-.5.Designer.cs): the screen's constructor,
// the control fields its InitializeComponent pieces create, and the handlers they wire (Load, Fechar, the two buttons).
// No piece names where the employees come from, so the employee picker holds what it is given; the buttons generate the
// time records through the form's own Gerar_Apontamento_Dia, for the month (simpleButton1) or the day (simpleButton2)
// chosen in dtpMesAno.
using System;
using System.Windows.Forms;

namespace BriveVan
{
    public partial class frmPonto_Apontamento
    {
        /// <summary>
        /// ribbonImageCollection and ribbonImageCollectionLarge are image sets that no method in
        /// this part reads; like the other ribbon fields below, they are created by
        /// InitializeComponent.
        /// </summary>
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        /// <summary>
        /// Ribbon button whose ItemClick is handled by iFechar_ItemClick, the form's one way to
        /// close itself from the ribbon.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iFechar;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonColeta;
        private DevExpress.XtraBars.Ribbon.RibbonPage apontamentosRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFechar;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// This one date picker drives both buttons. The month button reads only its month and
        /// year; the day button also reads its day. Load seeds it with today's date, so an
        /// untouched picker targets the current month or the current day.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtpMesAno;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// There is one label per day number from 1 to 31, named lblDia_&lt;n&gt;. The fields are
        /// sorted as text, so lblDia_10 comes before lblDia_2 here. Declaration order has no effect
        /// on layout or behaviour.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblDia_1;
        private DevExpress.XtraEditors.LabelControl lblDia_10;
        private DevExpress.XtraEditors.LabelControl lblDia_11;
        private DevExpress.XtraEditors.LabelControl lblDia_12;
        private DevExpress.XtraEditors.LabelControl lblDia_13;
        private DevExpress.XtraEditors.LabelControl lblDia_14;
        private DevExpress.XtraEditors.LabelControl lblDia_15;
        private DevExpress.XtraEditors.LabelControl lblDia_16;
        private DevExpress.XtraEditors.LabelControl lblDia_17;
        private DevExpress.XtraEditors.LabelControl lblDia_18;
        private DevExpress.XtraEditors.LabelControl lblDia_19;
        private DevExpress.XtraEditors.LabelControl lblDia_2;
        private DevExpress.XtraEditors.LabelControl lblDia_20;
        private DevExpress.XtraEditors.LabelControl lblDia_21;
        private DevExpress.XtraEditors.LabelControl lblDia_22;
        private DevExpress.XtraEditors.LabelControl lblDia_23;
        private DevExpress.XtraEditors.LabelControl lblDia_24;
        private DevExpress.XtraEditors.LabelControl lblDia_25;
        private DevExpress.XtraEditors.LabelControl lblDia_26;
        private DevExpress.XtraEditors.LabelControl lblDia_27;
        private DevExpress.XtraEditors.LabelControl lblDia_28;
        private DevExpress.XtraEditors.LabelControl lblDia_29;
        private DevExpress.XtraEditors.LabelControl lblDia_3;
        private DevExpress.XtraEditors.LabelControl lblDia_30;
        private DevExpress.XtraEditors.LabelControl lblDia_31;
        private DevExpress.XtraEditors.LabelControl lblDia_4;
        private DevExpress.XtraEditors.LabelControl lblDia_5;
        private DevExpress.XtraEditors.LabelControl lblDia_6;
        private DevExpress.XtraEditors.LabelControl lblDia_7;
        private DevExpress.XtraEditors.LabelControl lblDia_8;
        private DevExpress.XtraEditors.LabelControl lblDia_9;
        private DevExpress.XtraEditors.PanelControl panelCabecalho;
        private DevExpress.XtraEditors.PanelControl panelDias;
        private DevExpress.XtraEditors.PanelControl panelMes;
        /// <summary>
        /// The employee key passed to Gerar_Apontamento_Dia on every day is this picker's EditValue
        /// turned into a string. A null value, or one whose text is blank, blocks generation before
        /// any connection object is created.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit SearchLookUpEdit_Funcionario;
        /// <summary>
        /// Month button: its click runs Gerar_Apontamentos over every day of the month picked in
        /// dtpMesAno.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// Day button: its click runs Gerar_Apontamentos for the single day picked in dtpMesAno.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// There are four TimeEdit fields for each day number from 1 to 31:
        /// tme_&lt;n&gt;_Entrada_1, tme_&lt;n&gt;_Saida_1, tme_&lt;n&gt;_Entrada_2 and
        /// tme_&lt;n&gt;_Saida_2, 124 in all. They are listed in text order, so tme_10 precedes
        /// tme_1. None of the methods in this part reads or writes them.
        /// </summary>
        private DevExpress.XtraEditors.TimeEdit tme_10_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_10_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_10_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_10_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_11_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_11_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_11_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_11_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_12_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_12_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_12_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_12_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_13_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_13_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_13_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_13_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_14_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_14_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_14_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_14_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_15_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_15_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_15_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_15_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_16_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_16_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_16_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_16_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_17_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_17_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_17_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_17_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_18_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_18_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_18_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_18_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_19_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_19_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_19_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_19_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_1_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_1_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_1_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_1_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_20_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_20_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_20_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_20_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_21_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_21_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_21_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_21_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_22_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_22_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_22_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_22_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_23_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_23_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_23_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_23_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_24_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_24_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_24_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_24_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_25_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_25_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_25_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_25_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_26_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_26_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_26_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_26_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_27_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_27_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_27_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_27_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_28_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_28_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_28_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_28_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_29_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_29_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_29_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_29_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_2_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_2_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_2_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_2_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_30_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_30_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_30_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_30_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_31_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_31_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_31_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_31_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_3_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_3_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_3_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_3_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_4_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_4_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_4_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_4_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_5_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_5_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_5_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_5_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_6_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_6_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_6_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_6_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_7_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_7_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_7_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_7_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_8_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_8_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_8_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_8_Saida_2;
        private DevExpress.XtraEditors.TimeEdit tme_9_Entrada_1;
        private DevExpress.XtraEditors.TimeEdit tme_9_Entrada_2;
        private DevExpress.XtraEditors.TimeEdit tme_9_Saida_1;
        private DevExpress.XtraEditors.TimeEdit tme_9_Saida_2;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;

        /// <summary>
        /// Every control field above stays null until InitializeComponent runs, so it must remain
        /// the first call. The handlers below all dereference those fields.
        /// </summary>
        public frmPonto_Apontamento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DateTime.Today has a zero time part. That does no harm, because the buttons read only
        /// the year, month and day from the picker.
        /// </summary>
        private void frmColeta_Load(object sender, EventArgs e)
        {
            dtpMesAno.EditValue = DateTime.Today;
        }

        /// <summary>
        /// Closing ends the form only. No connection is left open here, because Gerar_Apontamentos
        /// creates and closes its own connection on each run.
        /// </summary>
        private void iFechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The day part of the picked date is ignored on this path, because the range below
            // always starts at 1.
            DateTime dtMes = dtpMesAno.DateTime;
            // DaysInMonth gives the month's last day, so the range covers the whole month and
            // never names a day the month lacks. For example, a date in February 2024 gives 29, so
            // days 1 to 29 run; February 2023 gives 28.
            Gerar_Apontamentos(dtMes, 1, DateTime.DaysInMonth(dtMes.Year, dtMes.Month));
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            DateTime dtDia = dtpMesAno.DateTime;
            // Passing the same day as both bounds makes the loop run exactly once. For example, 15
            // March 2024 gives iDia_De = iDia_Ate = 15, so there is one call with day 15, month 3
            // and year 2024.
            Gerar_Apontamentos(dtDia, dtDia.Day, dtDia.Day);
        }

        /// <summary>
        /// Generates records for days iDia_De to iDia_Ate, both included, in dtMes's month and
        /// year, with one Gerar_Apontamento_Dia call per day over a single shared connection. Only
        /// dtMes.Month and dtMes.Year are used here; the day comes from the loop. If iDia_De is
        /// greater than iDia_Ate, the loop does nothing, but a connection is still created and
        /// closed.
        /// </summary>
        private void Gerar_Apontamentos(DateTime dtMes, int iDia_De, int iDia_Ate)
        {
            // The employee is checked once, before any connection is built, so an empty choice
            // returns with only a warning.
            if (SearchLookUpEdit_Funcionario.EditValue == null || string.IsNullOrWhiteSpace(SearchLookUpEdit_Funcionario.EditValue.ToString()))
            {
                Util.Mensagem.Exibir_Aviso("Selecione o funcionário.", this);
                return;
            }

            // objConn is declared outside the try so that finally can see it. It stays null if the
            // constructor throws, and the null check in finally relies on that.
            EVRANO.ConexaoSqlClient objConn = null;
            try
            {
                objConn = new EVRANO.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The bounds are inclusive, and every day receives the same objConn instead of
                // opening its own.
                for (int iDia = iDia_De; iDia <= iDia_Ate; iDia++)
                    Gerar_Apontamento_Dia(SearchLookUpEdit_Funcionario.EditValue.ToString(), iDia, dtMes.Month, dtMes.Year, objConn);
            }
            catch (Exception ex)
            {
                // Any exception, whether from creating the connection or from any single day,
                // stops the loop at that day, so later days in the range are not processed. The
                // error goes to Util.Erros.Processar_Erro with this form.
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                // This runs after success and after a caught exception alike, so a created
                // connection is always closed once per run. The null check covers a constructor
                // that threw.
                if (objConn != null) objConn.Fechar();
            }
        }
    }
}
