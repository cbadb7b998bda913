/*
 * Turns two date editors, a tick box and a combo of shortcuts into one period picker whose getters
 * always give whole days. Event handlers are attached only in the Load handler, after the combo
 * has been filled, so any earlier change to the editors or combo runs no handler. A shortcut
 * choice ticks the box and writes both dates, with myAtualizar_Combo_Atalho held false so the
 * writes don't send the combo back to index 0. Editing the start date by hand, while that flag is
 * true, sets the combo to index 0. The combo's item order and the private eAtalho values must stay
 * in step, because shortcuts are chosen by comparing SelectedIndex to the enum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Funcoes;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using System.Globalization;

namespace BriveVan.Componentes.CALTARIXPeriodo {
    public partial class CALTARIXPeriodo : UserControl {
        /// <summary>
        /// True outside comboBoxEdit_PreSet_SelectedIndexChanged. It is false only while that
        /// handler writes the dates, and it is set back to true at the end.
        /// </summary>
        bool myAtualizar_Combo_Atalho = true;    // Usado para controlar o evento que atualiza o combo atalho

        // Construtor / Inicializador do Controle
        public CALTARIXPeriodo() {
            // Builds the child controls only; the events and combo items are added later, in the
            // Load handler.
            InitializeComponent();
        }

        #region Inicialização

        /// <summary>
        /// Fills the combo before the handlers are attached, so selecting index 1 during setup runs
        /// no preset and leaves the editors' dates unchanged. Only the start editor's
        /// DateTimeChanged is subscribed here.
        /// </summary>
        private void EVRANOPeriodo_Load(object sender, EventArgs e) {
            // Inicializa os componentes
            Inicializar_Componentes();

            // Evento de redimencionamento do componente
            this.Resize += uscFiltro_Periodo_Resize;

            // Evento que silencia o evento DateTimeChanged dos DateEdits enquanto o atalho define o período
            comboBoxEdit_PreSet.SelectedIndexChanged += comboBoxEdit_PreSet_SelectedIndexChanged;

            // Evento que seleciona o controle Atalho como Customizado
            dateEdit_Inicial.DateTimeChanged += dateEdit_DateTimeChanged;

            // Eventos que controlam a marcação do checkEdit
            checkEdit_Data_Preenchida.CheckedChanged += checkEdit_Data_Preenchida_CheckedChanged;
        }

        /// <summary>
        /// Enables or disables both date editors to match the tick box; runs on CheckedChanged
        /// after Load and is also called directly by CALTARIX_Data_Preenchida.
        /// </summary>
        private void checkEdit_Data_Preenchida_CheckedChanged(object sender, EventArgs e) {
            // Atualiza o componete ativo / inativo conforme o estado do checkEdit
            dateEdit_Inicial.Enabled = checkEdit_Data_Preenchida.Checked;
            dateEdit_Final.Enabled = checkEdit_Data_Preenchida.Checked;
        }

        /// <summary>
        /// With the flag true, this is a user or external edit, so the combo shows index 0. With
        /// the flag false, the preset handler is writing the date and the chosen shortcut stays
        /// selected.
        /// </summary>
        private void dateEdit_DateTimeChanged(object sender, EventArgs e) {
            if (myAtualizar_Combo_Atalho == true)
                      comboBoxEdit_PreSet.SelectedIndex = 0;        // Indica que o controle atalho está customizado
        }
        /// <summary>
        /// Without lowering the flag first, the first date write would set the index to 0, re-enter
        /// this handler, match no branch and leave the combo showing Customizado instead of the
        /// chosen preset. Index 0 itself only ticks the box and keeps the current dates.
        /// </summary>
        private void comboBoxEdit_PreSet_SelectedIndexChanged(object sender, EventArgs e) {
            // Silencia os eventos que atualizam o controle atalho
            myAtualizar_Combo_Atalho = false;

            // Marca o checkEdit para habilitar controle de período
            checkEdit_Data_Preenchida.Checked = true;
            
            // Executa as funções com base no valor escolhido no controle atalho
            if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje) {               // Hoje
                // Both ends take the current time; the public getters later widen this to 00:00:00
                // through 23:59:59 of today.
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Semana) {     // Essa semana
                // Presets keep the current time of day; CALTARIX_Data_Inicial and
                // CALTARIX_Data_Final replace it with the start and end of the day when read.
                DateTime vInicio = DateTime.Now;
                DateTime vFinal = DateTime.Now;

                // The week runs Sunday to Saturday, so the start goes back one day per weekday
                // after Sunday. On a Wednesday, for example, it goes back 3 days to Sunday.
                if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                    vInicio = DateTime.Now;
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                    vInicio = DateTime.Now.AddDays(-1);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                    vInicio = DateTime.Now.AddDays(-2);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                    vInicio = DateTime.Now.AddDays(-3);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                    vInicio = DateTime.Now.AddDays(-4);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                    vInicio = DateTime.Now.AddDays(-5);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                    vInicio = DateTime.Now.AddDays(-6);

                // The end mirrors the start: on a Wednesday, 3 days forward reaches Saturday; on
                // Saturday, today is already the end.
                if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                    vFinal = DateTime.Now.AddDays(6);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                    vFinal = DateTime.Now.AddDays(5);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                    vFinal = DateTime.Now.AddDays(4);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                    vFinal = DateTime.Now.AddDays(3);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                    vFinal = DateTime.Now.AddDays(2);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                    vFinal = DateTime.Now.AddDays(1);
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                    vFinal = DateTime.Now;

                dateEdit_Inicial.DateTime = vInicio;
                dateEdit_Final.DateTime = vFinal;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Mes) {   // Esse mês
                // Formats today as the first of the month at midnight and parses it back with the
                // current culture. The end date comes from Datas.Pegar_Dia_Final given today.
                dateEdit_Inicial.DateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00"));
                dateEdit_Final.DateTime = Datas.Pegar_Dia_Final (DateTime.Now);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Sempre_Hoje) {      // Início <==> Hoje
                // Open-ended start is a fixed year-1900 date, not an empty editor, so
                // CALTARIX_Data_Inicial_Preenchida stays true.
                dateEdit_Inicial.DateTime = Convert.ToDateTime("1900-01-01 00:00");
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x180_Hoje) {    // -180 Dias <==> Hoje
                // Backward ranges subtract whole days from now, so with 180 the start falls 180
                // days before today and the end is today.
                dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-180);
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x90_Hoje) {    // -90 Dias <==> Hoje
                dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-90);
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x60_Hoje) {    // -60 Dias <==> Hoje
                dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-60);
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x30_Hoje) {    // -30 Dias <==> Hoje
                dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-30);
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x15_Hoje) {    // -15 Dias <==> Hoje
                dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-15);
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x7_Hoje) {    // -7 Dias <==> Hoje
                dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-7);
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Ontem_Hoje) {  // Ontem <==> Hoje
                dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-1);
                dateEdit_Final.DateTime = DateTime.Now;

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_Amanha) {            // Hoje <==> Amanhã
                // Forward ranges start today and add whole days to the end date.
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now.AddDays(1);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_7) {            // Hoje <==> +7 Dias
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now.AddDays(7);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_15) {            // Hoje <==> +15 Dias
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now.AddDays(15);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_30) {            // Hoje <==> +30 Dias
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now.AddDays(30);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_60) {            // Hoje <==> +60 Dias
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now.AddDays(60);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_90) {            // Hoje <==> +90 Dias
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now.AddDays(90);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_180) {            // Hoje <==> +180 Dias
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = DateTime.Now.AddDays(180);

            } else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_Sempre) {      // Hoje <==> Fim
                // Open-ended end is a fixed year-2100 date, matching the fixed start used by
                // Sempre_Hoje.
                dateEdit_Inicial.DateTime = DateTime.Now;
                dateEdit_Final.DateTime = Convert.ToDateTime("2100-01-01 00:00");

            }
            // Libera os eventos que atualizam o controle atalho
            myAtualizar_Combo_Atalho = true;
        }
        /// <summary>
        /// Attached in Load, after the first size pass. Calcular_Tamanhos changes this.Size, which
        /// may raise Resize again; that pass computes the same height.
        /// </summary>
        private void uscFiltro_Periodo_Resize(object sender, EventArgs e) {
            Calcular_Tamanhos();
        }

        #endregion

        #region Propriedades Públicas

        // Controles de data (Read Only)
        [Browsable (false)]
        public DateEdit CALTARIX_Controle_Data_Inicial { get { return dateEdit_Inicial; } }
        [Browsable (false)]
        public DateEdit CALTARIX_Controle_Data_Final { get { return dateEdit_Final; } }

        // Permissões de campos vazios
        [Browsable (true)]
        [Description("Indica se o camo de Data Inicial aceita ou não valor vazio (sem data definida)")]
        [Category("CALTARIX")]
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean CALTARIX_Permitir_Data_Inicial_Vazia {
            // Casts Properties to RepositoryItemDateEdit to reach AllowNullInput for the start
            // editor.
            get { return ((RepositoryItemDateEdit)dateEdit_Inicial.Properties).AllowNullInput; }
            set {
                ((RepositoryItemDateEdit)dateEdit_Inicial.Properties).AllowNullInput = value;
                // If the start editor is empty when the setting changes, it is filled with now.
                if (dateEdit_Inicial.EditValue == null)
                    dateEdit_Inicial.DateTime = DateTime.Now;
            }
        }
        [Browsable (true)]
        [Description("Indica se o camo de Data Final aceita ou não valor vazio (sem data definida)")]
        [Category("CALTARIX")]
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean CALTARIX_Permitir_Data_Final_Vazia {
            // The same pattern as the start-date setting, applied to the end editor.
            get { return ((RepositoryItemDateEdit)dateEdit_Final.Properties).AllowNullInput; }
            set { 
                ((RepositoryItemDateEdit)dateEdit_Final.Properties).AllowNullInput = value; 
                if (dateEdit_Final.EditValue == null)
                    dateEdit_Final.DateTime = DateTime.Now;
            }
        }

        // Indica se os campo de Data estão com valor definido
        [Browsable(false)]
        public bool CALTARIX_Data_Inicial_Preenchida {
            // True when the editor holds any value, whether or not the tick box is checked.
            get {
                return dateEdit_Inicial.EditValue != null;
            }
        }
        [Browsable(false)]
        public bool CALTARIX_Data_Final_Preenchida {
            get {
                return dateEdit_Final.EditValue != null;
            }
        }

        // Informa se a data está preenchida ou não
        [Browsable (true)]
        [Description("Indica se o CheckBox de preenchimento de data está marcado ou não, o que informa se o controle está habilitado ou desabilitado")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Data_Preenchida {
            // The tick box state; unchecked makes the CALTARIX_Data_Inicial and
            // CALTARIX_Data_Final getters return DateTime.MinValue.
            get { return checkEdit_Data_Preenchida.Checked; }
            set { 
                checkEdit_Data_Preenchida.Checked = value;
                if (value == true) {
                    // Setting index 1 raises no change event if 1 is already selected, or if Load
                    // hasn't run yet. The direct call below makes sure the Hoje dates are written
                    // in both cases.
                    comboBoxEdit_PreSet.SelectedIndex = 1;
                    comboBoxEdit_PreSet_SelectedIndexChanged(null, null);
                }
                // Called directly because before Load the CheckedChanged handler isn't attached,
                // and the editors' Enabled state would not follow the tick box.
                checkEdit_Data_Preenchida_CheckedChanged(null, null);
            }
        }

        // Captura ou seta propriedades
        [Browsable (true)]
        [Description("Retorna ou Seta a Data Inicial")]
        [Category("CALTARIX")]
        public DateTime CALTARIX_Data_Inicial {
            get {
                // Formats the date as day/month/year in pt-BR and parses it back with midnight. A
                // value at 14:35 becomes 00:00:00 of the same day.
                if (checkEdit_Data_Preenchida.Checked) {
                    CultureInfo ci = new CultureInfo("pt-BR");
                    return DateTime.Parse(string.Format("{0} {1}", dateEdit_Inicial.DateTime.ToString("dd/MM/yyyy", ci), "00:00:00"), ci);
                } else {
                    // Returns DateTime.MinValue when the tick box is unchecked, so callers can't
                    // tell this apart from a real minimum date.
                    return new DateTime();
                }
            }
            // Writes the raw value, time included. After Load this raises DateTimeChanged, and
            // with the flag true the combo switches to index 0.
            set {
                dateEdit_Inicial.DateTime = value;
            }
        }
        [Browsable (true)]
        [Description("Retorna ou Seta a Data Final")]
        [Category("CALTARIX")]
        public DateTime CALTARIX_Data_Final {
            get {
                if (checkEdit_Data_Preenchida.Checked) {
                    CultureInfo ci = new CultureInfo("pt-BR");
                    // The same round trip as the start date but with 23:59:59, so the pair covers
                    // both end days in full.
                    return DateTime.Parse(string.Format("{0} {1}", dateEdit_Final.DateTime.ToString("dd/MM/yyyy", ci), "23:59:59"), ci);
                } else {
                    return new DateTime();
                }
            }
            set {
                // The end editor's DateTimeChanged has no handler, so this write leaves the
                // combo's selection as it is.
                dateEdit_Final.DateTime = value;
            }
        }

        // Exibilável
        [Browsable (true)]
        [Description("Indica se a opção de atalho para períodos estará disponível ou não pra uso")]
        [Category("CALTARIX")]
        [DefaultValue(false)]
        public bool CALTARIX_Exibir_Atalho {
            get { return panelControl_Atalho.Visible; }
            set { 
                // Recomputes the height right away so the control grows or shrinks by the shortcut
                // row.
                panelControl_Atalho.Visible = value;
                Calcular_Tamanhos();
            }
        }
        [Browsable (true)]
        [Description("Indica se o CheckEdit que permite marcar ou desmarcar seleção de datas estará disponível ou não pra uso")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_CheckEdit {
            get { return panelControl_Periodo_CheckEdit.Visible; }
            set { 
                // Hiding this panel doesn't change the tick box state, which still decides whether
                // the getters return real dates.
                panelControl_Periodo_CheckEdit.Visible = value;
                Calcular_Tamanhos();
            }
        }

        #endregion
        #region Funções

        public void Limpar_Data_Inicial() {
            // This leaves the editor empty, so CALTARIX_Data_Inicial_Preenchida becomes false.
            dateEdit_Inicial.EditValue = null;
        }
        /// <summary>
        /// Clears the end editor, so CALTARIX_Data_Final_Preenchida becomes false.
        /// </summary>
        public void Limpar_Data_Final() {
            dateEdit_Final.EditValue = null;
        }
        /// <summary>
        /// The width stays the same and only the height is set. The shortcut panel is 3 pixels
        /// taller than the combo. With a 20-pixel combo and a 20-pixel date editor, the control is
        /// 43 pixels tall with the shortcut row and 20 without it.
        /// </summary>
        private void Calcular_Tamanhos() {
            // altura do atlho
            panelControl_Atalho.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_PreSet.Size.Height + 3);

            // Calcula tamanho da base
            if (panelControl_Atalho.Visible) {
                this.Size = new System.Drawing.Size(this.Size.Width, panelControl_Atalho.Height + dateEdit_Inicial.Size.Height);
            } else {
                this.Size = new System.Drawing.Size(this.Size.Width, dateEdit_Inicial.Size.Height);
            }
        }
        /// <summary>
        /// The items must be added in eAtalho order, since each index is compared to the enum in
        /// comboBoxEdit_PreSet_SelectedIndexChanged.
        /// </summary>
        private void Inicializar_Componentes() {
            // Combo Atalho
            comboBoxEdit_PreSet.Properties.Items.Add("<<<=== Customizado ===>>>");
            comboBoxEdit_PreSet.Properties.Items.Add("<<<====== Hoje =======>>>");
            comboBoxEdit_PreSet.Properties.Items.Add("<<<=== Essa Semana ===>>>");
            comboBoxEdit_PreSet.Properties.Items.Add("<<<==== Esse Mês =====>>>");

            comboBoxEdit_PreSet.Properties.Items.Add("Início    <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("-180 Dias <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("-90 Dias  <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("-60 Dias  <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("-30 Dias  <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("-15 Dias  <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("-7 Dias   <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("Ontem     <===>      Hoje");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===>    Amanhã");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===>   +7 Dias");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===>  +15 Dias");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===>  +30 Dias");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===>  +60 Dias");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===>  +90 Dias");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===> +180 Dias");
            comboBoxEdit_PreSet.Properties.Items.Add("Hoje      <===>       Fim");

            // Shows Hoje at start-up. No handler is attached yet, so the editors' dates are not
            // rewritten here.
            comboBoxEdit_PreSet.SelectedIndex = 1;
            Calcular_Tamanhos();
        }
        /// <summary>
        /// After Load this raises CheckedChanged, which enables both editors.
        /// </summary>
        public void Marcar() {
            checkEdit_Data_Preenchida.Checked = true;
        }
        /// <summary>
        /// After Load this disables both editors, and the date getters start returning
        /// DateTime.MinValue.
        /// </summary>
        public void Desmarcar() {
            checkEdit_Data_Preenchida.Checked = false;
        }

        #endregion

        /// <summary>
        /// Each value equals the position of its text in the combo; inserting an item without
        /// renumbering would shift every shortcut after it.
        /// </summary>
        private enum eAtalho : int {
            Customizado = 0,
            Hoje = 1,
            Semana = 2,
            Mes = 3,
            Sempre_Hoje = 4,
            x180_Hoje = 5,
            x90_Hoje = 6,
            x60_Hoje = 7,
            x30_Hoje = 8,
            x15_Hoje = 9,
            x7_Hoje = 10,
            Ontem_Hoje = 11,
            Hoje_Amanha = 12,
            Hoje_7 = 13,
            Hoje_15 = 14,
            Hoje_30 = 15,
            Hoje_60 = 16,
            Hoje_90 = 17,
            Hoje_180 = 18,
            Hoje_Sempre = 19
        }
    }
}
