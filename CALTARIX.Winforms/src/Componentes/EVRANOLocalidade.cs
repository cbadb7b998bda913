/*
 * User control for entering a location as city, state (UF) and country. On Load it wires the
 * resize and selection handlers, matches the row height to the combo, fills the UF list and
 * applies the editing state. Ajustar_Estado_Componente runs again after every ReadOnly assignment
 * and every UF selection change. It rewrites the city and country text boxes as well as their
 * enabled and read-only flags, so callers should set Estado and ReadOnly before filling Cidade and
 * Pais.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes {
    public partial class EVRANOLocalidade : UserControl {
        /// <summary>
        /// Read only by Carregar_UF, which runs on Load, so changing it after the control has
        /// loaded does not add or remove the empty item.
        /// </summary>
        [Browsable(true)]
        [Description("Indica se haverá opção de UF vazia entre as opções disponíveis.")]
        [Category("EVRANO")]
        public bool Permitir_UF_Vazia {
            get {
                return myPermitir_UF_Vazia;
            }
            set {
                myPermitir_UF_Vazia = value;
            }
        }
        /// <summary>
        /// Every assignment reapplies the state. Setting false runs the non-read-only branches,
        /// which clear Cidade and overwrite Pais, so any values already entered are lost.
        /// </summary>
        [Browsable(false)]
        public bool ReadOnly {
            get {
                return myReadOnly;
            }
            set {
                myReadOnly = value;

                Ajustar_Estado_Componente();
            }
        }
        /// <summary>
        /// Exposes the inner editor so callers can reach settings that this control does not wrap.
        /// </summary>
        [Browsable(false)]
        public DevExpress.XtraEditors.TextEdit Controle_textEdit_Cidade {
            get {
                return this.textEdit_Cidade;
            }
        }
        [Browsable(false)]
        public DevExpress.XtraEditors.TextEdit Controle_textEdit_Pais {
            get {
                return this.textEdit_Pais;
            }
        }
        /// <summary>
        /// The setter trims the value, so "  Recife " is stored as "Recife"; a null value throws a
        /// NullReferenceException at Trim.
        /// </summary>
        [Browsable(false)]
        public string Cidade {
            get {
                return this.textEdit_Cidade.Text;
            }
            set {
                textEdit_Cidade.Text = value.Trim();
            }
        }
        [Browsable(false)]
        public string Pais {
            get {
                return this.textEdit_Pais.Text;
            }
            set {
                textEdit_Pais.Text = value.Trim();
            }
        }
        /// <summary>
        /// Reads the first two characters of the combo text, so "SP - São Paulo" gives "SP".
        /// </summary>
        [Browsable(false)]
        public string Estado {
            get {
                return EVRANO.Funcoes.Texto.Pegar_Esquerda(this.comboBoxEdit_UF.Text, 2);
            }
            // Matches the upper-cased value against each item's two-letter prefix, so "sp" selects
            // "SP - São Paulo". If no item matches, the selection is left unchanged. If the
            // selection changes, the SelectedIndexChanged handler clears Cidade.
            set {
                foreach (string s in this.comboBoxEdit_UF.Properties.Items) {
                    if (EVRANO.Funcoes.Texto.Pegar_Esquerda(s, 2) == value.ToUpper()) {
                        this.comboBoxEdit_UF.Text = s;
                        return;
                    }
                }
            }
        }
        private bool myReadOnly = false;
        private bool myPermitir_UF_Vazia = false;

        public EVRANOLocalidade() {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here rather than in the constructor, and the state is adjusted
        /// only after Carregar_UF has filled the list that it reads.
        /// </summary>
        private void EVRANOLocalidade_Load(object sender, EventArgs e) {
            this.Resize += new EventHandler(this.EVRANOLocalidade_Resize);
            this.comboBoxEdit_UF.SelectedIndexChanged += new EventHandler(comboBoxEdit_UF_SelectedIndexChanged);

            // Called directly with null arguments to size the row once before any real resize
            // happens.
            EVRANOLocalidade_Resize(this, null);
            Carregar_UF();
            Ajustar_Estado_Componente();
        }

        private void comboBoxEdit_UF_SelectedIndexChanged(object sender, EventArgs e) {
            Ajustar_Estado_Componente();
        }

        /// <summary>
        /// Keeps the UF row exactly as tall as the combo box, whatever the control's own size.
        /// </summary>
        private void EVRANOLocalidade_Resize(object sender, EventArgs e) {
            this.panelControl_Linha_2.Height = this.comboBoxEdit_UF.Height;
        }
        /// <summary>
        /// Appends without clearing, giving 28 entries: 27 states in the format "XX - Name" plus
        /// "EX - EXTERIOR", preceded by an empty entry when Permitir_UF_Vazia is set. BeginUpdate
        /// and EndUpdate group the additions into a single update.
        /// </summary>
        private void Carregar_UF() {
            comboBoxEdit_UF.Properties.Items.BeginUpdate();

            if (myPermitir_UF_Vazia) {
                comboBoxEdit_UF.Properties.Items.Add(string.Empty);
            }

            this.comboBoxEdit_UF.Properties.Items.Add("AC - Acre");
            this.comboBoxEdit_UF.Properties.Items.Add("AL - Alagoas");
            this.comboBoxEdit_UF.Properties.Items.Add("AM - Amazonas");
            this.comboBoxEdit_UF.Properties.Items.Add("AP - Amapa");
            this.comboBoxEdit_UF.Properties.Items.Add("BA - Bahia");
            this.comboBoxEdit_UF.Properties.Items.Add("CE - Ceará");
            this.comboBoxEdit_UF.Properties.Items.Add("DF - Distrito Federal");
            this.comboBoxEdit_UF.Properties.Items.Add("ES - Espírito Santo");
            this.comboBoxEdit_UF.Properties.Items.Add("GO - Goiás");
            this.comboBoxEdit_UF.Properties.Items.Add("MA - Maranhão");
            this.comboBoxEdit_UF.Properties.Items.Add("MG - Minas Gerais");
            this.comboBoxEdit_UF.Properties.Items.Add("MS - Mato Grosso do Sul");
            this.comboBoxEdit_UF.Properties.Items.Add("MT - Mato Grosso");
            this.comboBoxEdit_UF.Properties.Items.Add("PA - Pará");
            this.comboBoxEdit_UF.Properties.Items.Add("PB - Paraíba");
            this.comboBoxEdit_UF.Properties.Items.Add("PE - Pernambuco");
            this.comboBoxEdit_UF.Properties.Items.Add("PI - Piauí");
            this.comboBoxEdit_UF.Properties.Items.Add("PR - Paraná");
            this.comboBoxEdit_UF.Properties.Items.Add("RJ - Rio de Janeiro");
            this.comboBoxEdit_UF.Properties.Items.Add("RN - Rio Grande do Norte");
            this.comboBoxEdit_UF.Properties.Items.Add("RO - Rondônia");
            this.comboBoxEdit_UF.Properties.Items.Add("RR - Roraima");
            this.comboBoxEdit_UF.Properties.Items.Add("RS - Rio Grande do Sul");
            this.comboBoxEdit_UF.Properties.Items.Add("SC - Santa Catarina");
            this.comboBoxEdit_UF.Properties.Items.Add("SE - Sergipe");
            this.comboBoxEdit_UF.Properties.Items.Add("SP - São Paulo");
            this.comboBoxEdit_UF.Properties.Items.Add("TO - Tocantins");
            this.comboBoxEdit_UF.Properties.Items.Add("EX - EXTERIOR");
            comboBoxEdit_UF.Properties.Items.EndUpdate();
        }

        /// <summary>
        /// In read-only mode it only locks the fields and leaves their text as it is. Otherwise it
        /// always clears Cidade and picks one of two layouts depending on whether the UF prefix is
        /// "EX".
        /// </summary>
        private void Ajustar_Estado_Componente() {
            if (myReadOnly) {
                this.simpleButton_Buscar_Cidade.Enabled = false;
                this.simpleButton_Buscar_Pais.Enabled = false;
                this.textEdit_Cidade.Properties.ReadOnly = true;
                this.textEdit_Pais.Properties.ReadOnly = true;
            } else {
                // A blank or whitespace UF is handled exactly like a Brazilian state: the city
                // search is enabled, the city box is read-only and Pais is set to "Brasil".
                if (String.IsNullOrWhiteSpace(this.comboBoxEdit_UF.Text)) {
                    this.simpleButton_Buscar_Cidade.Enabled = true;
                    this.simpleButton_Buscar_Pais.Enabled = false;
                    this.textEdit_Cidade.Text = string.Empty;
                    this.textEdit_Cidade.Properties.ReadOnly = true;
                    this.textEdit_Pais.Text = "Brasil";
                    this.textEdit_Pais.Properties.ReadOnly = true;
                } else {
                    // "EX" (EXTERIOR): the city can be typed, Pais is blanked and kept read-only,
                    // and only the country search button is enabled.
                    if (EVRANO.Funcoes.Texto.Pegar_Esquerda(this.comboBoxEdit_UF.Text, 2) == "EX") {
                        this.simpleButton_Buscar_Cidade.Enabled = false;
                        this.simpleButton_Buscar_Pais.Enabled = true;
                        this.textEdit_Cidade.Text = string.Empty;
                        this.textEdit_Cidade.Properties.ReadOnly = false;
                        this.textEdit_Pais.Text = string.Empty;
                        this.textEdit_Pais.Properties.ReadOnly = true;
                    } else {
                        this.simpleButton_Buscar_Cidade.Enabled = true;
                        this.simpleButton_Buscar_Pais.Enabled = false;
                        this.textEdit_Cidade.Text = string.Empty;
                        this.textEdit_Cidade.Properties.ReadOnly = true;
                        this.textEdit_Pais.Text = "Brasil";
                        this.textEdit_Pais.Properties.ReadOnly = true;
                    }
                }
            }
        }
    }
}
