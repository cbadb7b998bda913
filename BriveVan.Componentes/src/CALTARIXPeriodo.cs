/*
 * Provides a date-range filter control built from a start editor, an end editor, a checkbox that
 * enables or disables both, and a shortcut combo that fills both dates with preset ranges. On Load
 * the combo is filled in eAtalho order and set to Hoje, and only after that are the resize, combo,
 * start-date and checkbox handlers wired, so that first selection does not run the preset handler.
 * A preset writes both editors while myAtualizar_Combo_Atalho is false, so the start editor's
 * change event does not flip the combo back to Customizado. Reading CALTARIX_Data_Inicial and
 * CALTARIX_Data_Final pins the times to 00:00:00 and 23:59:59, or yields default(DateTime) when
 * the checkbox is unchecked. The control's height is recomputed from the shortcut panel's
 * visibility whenever it resizes or a visibility property changes.
 */
using System;
using CALTARIX.Funcoes;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;

namespace BriveVan.Componentes
{
    namespace CALTARIXPeriodo
    {
        public partial class CALTARIXPeriodo : UserControl
        {
            #region Campos

            /// <summary>
            /// Guard shared by the preset handler and dateEdit_DateTimeChanged. The preset handler
            /// sets it to false while it writes the editors and back to true at its end; while it
            /// is false, start-date changes leave the combo index alone.
            /// </summary>
            private bool myAtualizar_Combo_Atalho = true;

            #endregion Campos

            #region Propriedades

            /// <summary>
            /// Reading the editor directly bypasses the checkbox and the time normalization done by
            /// CALTARIX_Data_Inicial.
            /// </summary>
            [Browsable(false)]
            public DevExpress.XtraEditors.DateEdit CALTARIX_Controle_Data_Inicial
            {
                get { return dateEdit_Inicial; }
            }

            /// <summary>
            /// Returns the end editor itself, so writes through it skip both the checkbox and the
            /// 23:59:59 normalization done by CALTARIX_Data_Final.
            /// </summary>
            [Browsable(false)]
            public DevExpress.XtraEditors.DateEdit CALTARIX_Controle_Data_Final
            {
                get { return dateEdit_Final; }
            }

            /// <summary>
            /// Passes straight through to the start editor's AllowNullInput; with
            /// DefaultValue(Default) the designer only serializes it when set to something else.
            /// </summary>
            [Browsable(true)]
            [Description("Indica se o camo de Data Inicial aceita ou não valor vazio (sem data definida)")]
            [Category("CALTARIX")]
            [DefaultValue(DefaultBoolean.Default)]
            public DefaultBoolean CALTARIX_Permitir_Data_Inicial_Vazia
            {
                get { return dateEdit_Inicial.Properties.AllowNullInput; }
                set
                {
                    dateEdit_Inicial.Properties.AllowNullInput = value;
                    // Runs for any assigned value: an empty start editor is filled with the
                    // current moment. After Load this raises DateTimeChanged, which switches the
                    // combo to Customizado.
                    if (dateEdit_Inicial.EditValue == null) dateEdit_Inicial.DateTime = DateTime.Now;
                }
            }

            [Browsable(true)]
            [Description("Indica se o camo de Data Final aceita ou não valor vazio (sem data definida)")]
            [Category("CALTARIX")]
            [DefaultValue(DefaultBoolean.Default)]
            public DefaultBoolean CALTARIX_Permitir_Data_Final_Vazia
            {
                get { return dateEdit_Final.Properties.AllowNullInput; }
                set
                {
                    dateEdit_Final.Properties.AllowNullInput = value;
                    // Same fill-on-empty as the start editor, but the end editor has no
                    // DateTimeChanged handler, so the combo keeps its selection.
                    if (dateEdit_Final.EditValue == null) dateEdit_Final.DateTime = DateTime.Now;
                }
            }

            /// <summary>
            /// Only looks at whether the editor holds a value; the checkbox plays no part.
            /// Limpar_Data_Inicial is what makes this false.
            /// </summary>
            [Browsable(false)]
            public bool CALTARIX_Data_Inicial_Preenchida
            {
                get { return dateEdit_Inicial.EditValue != null; }
            }

            [Browsable(false)]
            public bool CALTARIX_Data_Final_Preenchida
            {
                get { return dateEdit_Final.EditValue != null; }
            }

            /// <summary>
            /// Setting true also applies the Hoje shortcut, which sets both editors to now; setting
            /// false only disables the editors and keeps their dates.
            /// </summary>
            [Browsable(true)]
            [Description("Indica se o CheckBox de preenchimento de data está marcado ou não, o que informa se o controle está habilitado ou desabilitado")]
            [Category("CALTARIX")]
            [DefaultValue(true)]
            public bool CALTARIX_Data_Preenchida
            {
                get { return checkEdit_Data_Preenchida.Checked; }
                set
                {
                    checkEdit_Data_Preenchida.Checked = value;
                    if (value == true)
                    {
                        comboBoxEdit_PreSet.SelectedIndex = 1;
                        // Called directly because before Load the combo's event is not wired.
                        // After Load the index change may also fire the wired handler, and a
                        // second run only rewrites the dates from the current clock.
                        comboBoxEdit_PreSet_SelectedIndexChanged(null, null);
                    }
                    // Called directly for the same reason: before Load nothing listens to
                    // CheckedChanged, so the editors' Enabled state would not follow the checkbox.
                    checkEdit_Data_Preenchida_CheckedChanged(null, null);
                }
            }

            /// <summary>
            /// When the checkbox is unchecked the getter returns default(DateTime), midnight of
            /// year 1, so callers should test CALTARIX_Data_Preenchida before using the value.
            /// </summary>
            [Browsable(true)]
            [Description("Retorna ou Seta a Data Inicial")]
            [Category("CALTARIX")]
            public DateTime CALTARIX_Data_Inicial
            {
                get 
                {
                    if (checkEdit_Data_Preenchida.Checked)
                    {
                        System.Globalization.CultureInfo elCulture = new System.Globalization.CultureInfo("pt-BR");
                        // The date is written and read back as pt-BR, so day and month survive the
                        // round trip under any culture. The time of day is always dropped, so a day
                        // 5 at 14:30 reads back as day 5 at 00:00:00.
                        DateTime Valor_Data_Inicial = DateTime.Parse((dateEdit_Inicial.DateTime.ToString("dd/MM/yyyy", elCulture) + " " + "00:00:00"), elCulture);

                        //Ajusta Data Inicial e Final com horas certas
                        return Valor_Data_Inicial;
                    }
                    else
                    {
                        return new DateTime();
                    }
                }
                // Stores the value with its time of day; only the getter drops it. After Load this
                // change marks the combo Customizado.
                set
                {
                    dateEdit_Inicial.DateTime = value;
                }
            }

            /// <summary>
            /// The getter keeps the day and forces 23:59:59, so a day 5 at 14:30 reads back as day
            /// 5 at 23:59:59, and with the start getter the range covers whole days.
            /// </summary>
            [Browsable(true)]
            [Description("Retorna ou Seta a Data Final")]
            [Category("CALTARIX")]
            public DateTime CALTARIX_Data_Final
            {
                get
                {
                    if (checkEdit_Data_Preenchida.Checked)
                    {
                        System.Globalization.CultureInfo elCulture = new System.Globalization.CultureInfo("pt-BR");                      
                        DateTime Valor_Data_Final = DateTime.Parse((dateEdit_Final.DateTime.ToString("dd/MM/yyyy", elCulture) + " " + "23:59:59"), elCulture);

                        //Ajusta Data Inicial e Final com horas certas
                        return Valor_Data_Final;
                    }
                    else
                    {
                        return new DateTime();
                    }
                }
                // No handler watches the end editor, so setting this leaves the shortcut combo
                // unchanged.
                set
                {
                    dateEdit_Final.DateTime = value;
                }

            }

            /// <summary>
            /// Hiding or showing the shortcut panel changes the control's height. Calcular_Tamanhos
            /// adds or removes the panel's height.
            /// </summary>
            [Browsable(true)]
            [Description("Indica se a opção de atalho para períodos estará disponível ou não pra uso")]
            [Category("CALTARIX")]
            [DefaultValue(false)]
            public bool CALTARIX_Exibir_Atalho
            {
                get
                {
                    return panelControl_Atalho.Visible;
                }
                set
                {
                    panelControl_Atalho.Visible = value;
                    Calcular_Tamanhos();
                }
            }

            /// <summary>
            /// Calcular_Tamanhos does not look at this panel, so toggling it leaves the height as
            /// it is. A hidden checkbox still controls the editors through
            /// CALTARIX_Data_Preenchida, Marcar and Desmarcar.
            /// </summary>
            [Browsable(true)]
            [Description("Indica se o CheckEdit que permite marcar ou desmarcar seleção de datas estará disponível ou não pra uso")]
            [Category("CALTARIX")]
            [DefaultValue(true)]
            public bool CALTARIX_Exibir_CheckEdit
            {
                get
                {
                    return panelControl_Periodo_CheckEdit.Visible;
                }
                set
                {
                    panelControl_Periodo_CheckEdit.Visible = value;
                    Calcular_Tamanhos();
                }
            }

            #endregion Propriedades

            #region Construtores

            /// <summary>
            /// Only builds the designer controls; the combo has no items and no handlers are wired
            /// until Load.
            /// </summary>
            public CALTARIXPeriodo()
            {
                InitializeComponent();
            }

            #endregion Construtores

            #region Eventos
            /// <summary>
            /// Order matters: Inicializar_Componentes selects Hoje before SelectedIndexChanged is
            /// attached, so dates set before Load are kept and the checkbox is not forced on. Only
            /// the start editor gets a DateTimeChanged handler.
            /// </summary>
            private void EVRANOPeriodo_Load(object sender, EventArgs e)       
            {
                Inicializar_Componentes();
                this.Resize += new EventHandler(uscFiltro_Periodo_Resize);
                this.comboBoxEdit_PreSet.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_PreSet_SelectedIndexChanged);
                dateEdit_Inicial.DateTimeChanged += new System.EventHandler(dateEdit_DateTimeChanged);
                this.checkEdit_Data_Preenchida.CheckedChanged += new System.EventHandler(this.checkEdit_Data_Preenchida_CheckedChanged);    
            }

            /// <summary>
            /// Ignores sender and e, because CALTARIX_Data_Preenchida calls it with nulls; both
            /// editors simply mirror the checkbox.
            /// </summary>
            private void checkEdit_Data_Preenchida_CheckedChanged(object sender, EventArgs e)
            {
                dateEdit_Inicial.Enabled = checkEdit_Data_Preenchida.Checked;
                dateEdit_Final.Enabled = checkEdit_Data_Preenchida.Checked;
            }

            private void dateEdit_DateTimeChanged(object sender, EventArgs e)       
            {
                // Index 0 is Customizado. Only the start date editor is wired to this handler (see
                // EVRANOPeriodo_Load). Setting the index here re-enters
                // comboBoxEdit_PreSet_SelectedIndexChanged, which matches no branch, leaves the
                // dates alone and checks the checkbox.
                if (myAtualizar_Combo_Atalho) comboBoxEdit_PreSet.SelectedIndex = 0;
            }
   
            /// <summary>
            /// Index 0 (Customizado) or -1 matches no branch below, so the only effect is checking
            /// the checkbox. Every other branch writes both editors with the current time of day,
            /// which the getters later normalize.
            /// </summary>
            private void comboBoxEdit_PreSet_SelectedIndexChanged(object sender, EventArgs e)
            {
                myAtualizar_Combo_Atalho = false;
                // Any preset implies a range is wanted. After Load this raises CheckedChanged,
                // which enables the editors.
                checkEdit_Data_Preenchida.Checked = true;
                if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje)  
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now;
                }           
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Semana)
                {
                    // Placeholders only; one of the seven day-of-week branches below always
                    // replaces each.
                    DateTime LaDataInicial = DateTime.Now;
                    DateTime LaDataFinal = DateTime.Now;

                    #region LaDataInicial

                    // The week runs Sunday to Saturday. On a Wednesday the start is now minus 3
                    // days (Sunday) and the end below is now plus 3 days (Saturday); on a Sunday
                    // the start is today and the end is 6 days ahead.
                    if (DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday) LaDataInicial = DateTime.Now;
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Monday) LaDataInicial = DateTime.Now.AddDays(-1);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Tuesday) LaDataInicial = DateTime.Now.AddDays(-2);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Wednesday) LaDataInicial = DateTime.Now.AddDays(-3);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Thursday) LaDataInicial = DateTime.Now.AddDays(-4);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Friday) LaDataInicial = DateTime.Now.AddDays(-5);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday) LaDataInicial = DateTime.Now.AddDays(-6);

                    #endregion LaDataInicial

                    #region LaDataFinal

                    if (DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday) LaDataFinal = DateTime.Now.AddDays(6);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Monday) LaDataFinal = DateTime.Now.AddDays(5);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Tuesday) LaDataFinal = DateTime.Now.AddDays(4);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Wednesday) LaDataFinal = DateTime.Now.AddDays(3);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Thursday) LaDataFinal = DateTime.Now.AddDays(2);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Friday) LaDataFinal = DateTime.Now.AddDays(1);
                    else if (DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday) LaDataFinal = DateTime.Now;

                    #endregion LaDataFinal

                    #region Seta data

                    dateEdit_Inicial.DateTime = LaDataInicial;
                    dateEdit_Final.DateTime = LaDataFinal;

                    #endregion Seta data
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Mes)
                {
                    // Formats now into a year-month-day-1 string at 00:00 and parses it with the
                    // current culture, giving the first day of the current month. The end comes
                    // from Datas.Pegar_Dia_Final applied to now.
                    dateEdit_Inicial.DateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01" + " " + "00:00")); //Dia Inicio do Mês
                    dateEdit_Final.DateTime = Datas.Pegar_Dia_Final(DateTime.Now);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Sempre_Hoje)
                {
                    // Uses a fixed early literal as the start, so the range reaches from that
                    // point up to now.
                    dateEdit_Inicial.DateTime = Convert.ToDateTime("1900-01-01" + " " + "00:00");
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x180_Hoje)
                {
                    // Past-range presets subtract N days at the current time; the getters then
                    // widen to whole days. For -7 on day 10 this gives day 3 00:00:00 through day
                    // 10 23:59:59, eight calendar days.
                    dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-180);
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x90_Hoje)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-90);
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x60_Hoje)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-60);
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x30_Hoje)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-30);
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x15_Hoje)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-15);
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.x7_Hoje)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-7);
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Ontem_Hoje)
                {
                    // Ontem_Hoje is the one-day case of the same pattern: yesterday 00:00:00
                    // through today 23:59:59 once read through the getters.
                    dateEdit_Inicial.DateTime = DateTime.Now.AddDays(-1);
                    dateEdit_Final.DateTime = DateTime.Now;
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_Amanha)
                {
                    // Future-range presets mirror the past ones: the start is now and the end is
                    // now plus N days, so Hoje_Amanha reads as today 00:00:00 through tomorrow
                    // 23:59:59.
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now.AddDays(1);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_7)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now.AddDays(7);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_15)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now.AddDays(15);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_30)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now.AddDays(30);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_60)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now.AddDays(60);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_90)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now.AddDays(90);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_180)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    dateEdit_Final.DateTime = DateTime.Now.AddDays(180);
                }
                else if (comboBoxEdit_PreSet.SelectedIndex == (int)eAtalho.Hoje_Sempre)
                {
                    dateEdit_Inicial.DateTime = DateTime.Now;
                    // Fim is stored at 00:00, but CALTARIX_Data_Final still returns 23:59:59 of
                    // that day.
                    dateEdit_Final.DateTime = Convert.ToDateTime("2100-01-01" + " " + "00:00");
                }

                // Restored last, so that any later user edit of the start date marks the combo
                // Customizado again.
                myAtualizar_Combo_Atalho = true;
            }

            /// <summary>
            /// Calcular_Tamanhos changes this.Size from inside Resize. The repeated pass computes
            /// the same height, so the loop settles.
            /// </summary>
            private void uscFiltro_Periodo_Resize(object sender, EventArgs e)        
            {
                Calcular_Tamanhos();
            }

            #endregion Eventos

            #region Funcoes

            /// <summary>
            /// Clears the editor, which makes CALTARIX_Data_Inicial_Preenchida false; the checkbox
            /// is not touched.
            /// </summary>
            public void Limpar_Data_Inicial()
            {
                dateEdit_Inicial.EditValue = null;
            }

            /// <summary>
            /// Same for the end editor; CALTARIX_Data_Final_Preenchida becomes false.
            /// </summary>
            public void Limpar_Data_Final()
            {
                dateEdit_Final.EditValue = null;
            }

            #endregion Funcoes

            #region Funcoes - Privadas

            /// <summary>
            /// Width always follows the control. The shortcut panel gets the combo's height plus 3
            /// pixels, and the total height is that panel plus one date editor, or just the date
            /// editor when the panel is hidden. With a 20-pixel combo and editor this gives 43 or
            /// 20.
            /// </summary>
            private void Calcular_Tamanhos() 
            {
                //Calcula Tamanhos

                //Atualiza panel
                panelControl_Atalho.Size = new Size(this.Size.Width, comboBoxEdit_PreSet.Size.Height + 3);
               
                //Atualiza Tamanho Total
                if (panelControl_Atalho.Visible) this.Size = new Size(this.Size.Width, panelControl_Atalho.Height + dateEdit_Inicial.Size.Height);
                else this.Size = new Size(this.Size.Width, dateEdit_Inicial.Size.Height);
            }

            /// <summary>
            /// Items must be added in the same order as eAtalho, since the preset handler compares
            /// SelectedIndex with the enum's integer values; a new shortcut needs an item and an
            /// enum member at the same position.
            /// </summary>
            private void Inicializar_Componentes()
            {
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
                comboBoxEdit_PreSet.SelectedIndex = (int)eAtalho.Hoje;

                Calcular_Tamanhos();
            }

            /// <summary>
            /// Unlike setting CALTARIX_Data_Preenchida to true, this does not apply the Hoje
            /// shortcut. The editors only become enabled once Load has wired CheckedChanged.
            /// </summary>
            public void Marcar()
            {
                checkEdit_Data_Preenchida.Checked = true;
            }

            /// <summary>
            /// After Load this disables the editors through CheckedChanged. The getters then return
            /// default(DateTime), while the editors keep their dates for when the box is checked
            /// again.
            /// </summary>
            public void Desmarcar()
            {
                checkEdit_Data_Preenchida.Checked = false;
            }

            #endregion Funcoes - Privadas

            #region  Enum

            /// <summary>
            /// Members 0 to 19 line up one-to-one with the combo items added in
            /// Inicializar_Componentes.
            /// </summary>
            private enum eAtalho
            {
                Customizado = 0,
                Hoje,
                Semana,
                Mes,
                Sempre_Hoje,
                x180_Hoje,
                x90_Hoje,
                x60_Hoje,
                x30_Hoje,
                x15_Hoje,
                x7_Hoje,
                Ontem_Hoje,
                Hoje_Amanha,
                Hoje_7,
                Hoje_15,
                Hoje_30,
                Hoje_60,
                Hoje_90,
                Hoje_180,
                Hoje_Sempre,
            }

            #endregion
        }
    }
}
