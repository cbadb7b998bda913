/*
 * Lets the user pick a date and time. The calendar navigator holds the date and the time editor
 * holds the time, and CALTARIX_Data_Hora joins the two. The Load handler wires the shortcut
 * buttons and then calls Inicializar_Componentes, which names the month buttons from their Tag
 * values. Every date change runs Alreraizar_Indicadores, which mirrors the date and highlights the
 * current month. Salvar and Fechar close the form with OK or Cancel.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    public partial class frmGenerico_DateHora : DevExpress.XtraEditors.XtraForm
    {
        public DateTime CALTARIX_Data_Hora
        {
            // Both parts go through text and are parsed back, so any fraction of a second is lost;
            // a time of 08:30:15.250 comes back as 08:30:15.
            get { return Convert.ToDateTime(dateNavigator_Data.DateTime.ToString("yyyy-MM-dd") + " " + timeEdit_Hora.Time.ToString("HH:mm:ss")); }
            set
            {
                dateNavigator_Data.DateTime = value;
                // The editor gets the whole value, but the getter reads only its time of day.
                timeEdit_Hora.Time = value;

                // This is called directly because the setter can run before Load has attached
                // DateTimeChanged.
                Alreraizar_Indicadores();
            }
        }

        /// <summary>
        /// When true, the Shown handler disables the cancel button and hides the close box, so the
        /// dialog cannot be dismissed that way.
        /// </summary>
        public bool CALTARIX_Preenchimento_Obrigatorio
        {
            get { return myPreenchimento_Obrigatorio; }
            set { myPreenchimento_Obrigatorio = value; }
        }

        public bool CALTARIX_Exibir_Hora
        {
            get { return groupControl_Hora.Visible; }
            set { groupControl_Hora.Visible = value; }
        }

        private bool myPreenchimento_Obrigatorio = false;

        private String myInstrucoes = String.Empty;

        public frmGenerico_DateHora()
        {
            InitializeComponent();
        }

        private void frmInput_Box_Load(object sender, EventArgs e)
        {
            Shown += FrmGenerico_DateEdit_Shown;

            dateNavigator_Data.DateTimeChanged += DateNavigator_Data_DateTimeChanged;

            // Convert.ToDateTime on a bare time gives today at that time; only the time part is
            // used later.
            simpleButton_Inicio_Dia.Click += (object s, EventArgs ee) => timeEdit_Hora.Time = Convert.ToDateTime("00:00:00");
            simpleButton_Fim_Dia.Click += (object s, EventArgs ee) => timeEdit_Hora.Time = Convert.ToDateTime("23:59:59");
            // AddYears clamps an invalid day, so 29 February moves to 28 February in a non-leap
            // year.
            simpleButton_Ano_Mais.Click += (object s, EventArgs ee) => dateNavigator_Data.DateTime = dateNavigator_Data.DateTime.AddYears(1);
            simpleButton_Ano_Menos.Click += (object s, EventArgs ee) => dateNavigator_Data.DateTime = dateNavigator_Data.DateTime.AddYears(-1);

            Inicializar_Componentes();
        }

        private void DateNavigator_Data_DateTimeChanged(object sender, EventArgs e)
        {
            Alreraizar_Indicadores();
        }

        private void FrmGenerico_DateEdit_Shown(object sender, EventArgs e)
        {
            if (myPreenchimento_Obrigatorio == true)
            {
                // Controls.Find searches nested containers, so the button can sit at any depth in
                // the form.
                Controls.Find("simpleButton_Desistir", true)[0].Enabled = false;
                CloseBox = false;
            }
        }

        private void Fechar()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Salvar()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Inicializar_Componentes()
        {
            // Salvar is passed as the callback for the save button this helper sets up.
            Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            foreach (Control c in panelControl_Atalho_Mes.Controls)
            {
                if (c is DevExpress.XtraEditors.SimpleButton)
                {
                    var myBtn = (DevExpress.XtraEditors.SimpleButton)c;
                    // A fixed year and day 01 give a valid date for any Tag from 1 to 12; "MMMM"
                    // gives the month name in the current culture.
                    myBtn.Text = Convert.ToDateTime("2019-" + myBtn.Tag.ToString() + "-01").ToString("MMMM");
                    myBtn.TabStop = false;
                    // Only the first letter is capitalised, so "março" becomes "Março".
                    myBtn.Text = myBtn.Text.Substring(0, 1).ToUpper() + myBtn.Text.Substring(1).ToLower();
                    myBtn.Click += SimpleButtonMes_Click;
                }
            }
        }

        private void SimpleButtonMes_Click(object sender, EventArgs e)
        {
            // The new date keeps the year and day and swaps in the month from the button's Tag.
            string myMes = ((DevExpress.XtraEditors.SimpleButton)sender).Tag.ToString();

            try
            {
                dateNavigator_Data.DateTime = Convert.ToDateTime(dateNavigator_Data.DateTime.ToString("yyyy-" + myMes + "-dd"));
            }
            catch
            {
                // If that day does not exist in the new month, parsing fails and the day drops to
                // 30, then 29, then 28. For day 31 and Tag "2" in a non-leap year, only 28 parses.
                try
                {
                    dateNavigator_Data.DateTime = Convert.ToDateTime(dateNavigator_Data.DateTime.ToString("yyyy-" + myMes + "-30"));
                }
                catch
                {
                    try
                    {
                        dateNavigator_Data.DateTime = Convert.ToDateTime(dateNavigator_Data.DateTime.ToString("yyyy-" + myMes + "-29"));
                    }
                    catch
                    {
                        dateNavigator_Data.DateTime = Convert.ToDateTime(dateNavigator_Data.DateTime.ToString("yyyy-" + myMes + "-28"));
                    }
                }
            }
        }

        private void Alreraizar_Indicadores()
        {
            dateEdit_Data.DateTime = dateNavigator_Data.DateTime;

            foreach (Control c in panelControl_Atalho_Mes.Controls)
            {
                if (c is DevExpress.XtraEditors.SimpleButton)
                {
                    var myBtn = (DevExpress.XtraEditors.SimpleButton)c;
                    // Every month button is reset to regular first, so only the button whose Tag
                    // equals the current month ends up bold.
                    myBtn.Font = new System.Drawing.Font(myBtn.Font, System.Drawing.FontStyle.Regular);
                    if (Convert.ToInt16(myBtn.Tag.ToString()) == dateNavigator_Data.DateTime.Month) myBtn.Font = new System.Drawing.Font(myBtn.Font, System.Drawing.FontStyle.Bold);
                }
            }
        }
    }
}
