/*
 * Holds one address in a DevExpress layout panel and moves it between the editors and clsEndereco
 * records. The state combo is the hub. Each selection change runs Ajustar_Estado_Pais, which
 * resets the CEP label and mask, fills or unlocks the country, toggles the CEP and country search
 * buttons, and raises CALTARIX_Estado_Mudou. Buscar_CEP fills the street fields from a postal-code
 * lookup. Carregar_Endereco and Salvar_Endereco read and write a record through the trimming
 * properties. The state list is loaded from the database once, at construction, outside design
 * mode.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.GALNONOR.Std;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes
{
    /// <summary>
    /// Address editor panel. Choosing a state in comboBoxEdit_UF drives the country field, the CEP
    /// label and mask, and whether the CEP search button is enabled.
    /// </summary>
    public class CALTARIXEndereco_Completo : UserControl
    {
        /// <summary>
        /// Hosts every editor. Each layoutControlItem below pairs one editor with its label and
        /// position, and hiding an item hides its editor as well.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Endereco;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Pais;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_CEP;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
        private DevExpress.XtraEditors.TextEdit textEdit_Bairro;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Logradouro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Logradouro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bairro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CEP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Estado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pais;
        /// <summary>
        /// Nothing in this class enables or disables this button, unlike the country button.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_Cidade;
        /// <summary>
        /// Enabled by Ajustar_Estado_Pais only when the country field is unlocked, and disabled
        /// when the country comes from the chosen state.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Pais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_Pais;
        private DevExpress.XtraEditors.TextEdit textEdit_Referencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Referencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Longitude;
        private DevExpress.XtraEditors.TextEdit textEdit_Latitude;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Latitude;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Longitude;
        /// <summary>
        /// Free-text state for foreign addresses, capped at 30 characters in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_UF_EX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF_EX;
        /// <summary>
        /// Triggers Buscar_CEP. Ajustar_Estado_Pais re-enables it on every state change and turns
        /// it off only for the "EX" entry.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_CEP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_CEP;

        /// <summary>
        /// All setters in this block call Trim on the value directly, so they need a non-null
        /// value.
        /// </summary>
        public string Logradouro
        {
            // Reading trims, so spaces typed around the text never reach Salvar_Endereco.
            get { return textEdit_Logradouro.Text.Trim(); }
            set { textEdit_Logradouro.Text = value.Trim(); }
        }

        public string Numero
        {
            get { return textEdit_Numero.Text.Trim(); }
            set { textEdit_Numero.Text = value.Trim(); }
        }

        public string Bairro
        {
            get { return textEdit_Bairro.Text.Trim(); }
            set { textEdit_Bairro.Text = value.Trim(); }
        }

        public string Complemento
        {
            get { return textEdit_Complemento.Text.Trim(); }
            set { textEdit_Complemento.Text = value.Trim(); }
        }

        public string Cidade
        {
            get { return textEdit_Cidade.Text.Trim(); }
            set { textEdit_Cidade.Text = value.Trim(); }
        }

        public string CEP
        {
            // Unlike the other getters, this returns the text passed through
            // CALTARIX_Pegar_Numeros rather than trimmed, so it can differ from what the mask
            // displays.
            get { return textEdit_CEP.Text.CALTARIX_Pegar_Numeros(); }
            set { textEdit_CEP.Text = value.Trim(); }
        }

        public string UF
        {
            get
            {
                // An item with no object behind it, such as the index 0 entry, yields an empty
                // string.
                var UF = comboBoxEdit_UF.CALTARIX_Pegar_Item();
                // Every item's Objeto must be a clsEstado. The Sigla is returned upper-cased, so
                // "ab" reads as "AB".
                if (UF.Objeto != null)
                    return (UF.Objeto as clsEstado).Sigla.ToUpper();
                else
                    return string.Empty;
            }
            set
            {
                // Blank input selects index 0. The search starts at 1 and compares Chave
                // case-insensitively. If nothing matches, the current selection stays.
                if (value.IsNullOrWhiteSpace())
                    comboBoxEdit_UF.SelectedIndex = 0;
                else
                    for (int i = 1; i < comboBoxEdit_UF.Properties.Items.Count; i++)
                    {
                        // Every item from index 1 on must be a Dicionario, or x is null and
                        // reading Chave throws.
                        var x = comboBoxEdit_UF.Properties.Items[i] as Dicionario;
                        // If keys repeat, the first match from index 1 wins, and the break keeps
                        // later matches from changing the selection again.
                        if (x.Chave.ToUpper() == value.ToUpper())
                        {
                            // When i differs from the current index, this raises
                            // SelectedIndexChanged, which runs Ajustar_Estado_Pais before the
                            // setter returns.
                            comboBoxEdit_UF.SelectedIndex = i;
                            break;

                        }
                    }
            }
        }

        public string UF_Mascara_EX
        {
            get { return textEdit_UF_EX.Text.Trim(); }
            set { textEdit_UF_EX.Text = value.Trim(); }
        }

        public string Pais
        {
            get { return textEdit_Pais.Text.Trim(); }
            set { textEdit_Pais.Text = value.Trim(); }
        }

        public string Ponto_de_Referencia
        {
            get { return textEdit_Referencia.Text.Trim(); }
            set { textEdit_Referencia.Text = value.Trim(); }
        }

        public string Latitude
        {
            get { return textEdit_Latitude.Text.Trim(); }
            set { textEdit_Latitude.Text = value.Trim(); }
        }

        public string Longitude
        {
            get { return textEdit_Longitude.Text.Trim(); }
            set { textEdit_Longitude.Text = value.Trim(); }
        }

        /// <summary>
        /// Expose the inner editors so a host form can attach handlers or change properties. Text
        /// written through them skips the trimming done by the string properties.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit TextEdit_Logradouro => textEdit_Logradouro;
        public DevExpress.XtraEditors.TextEdit TextEdit_Numero => textEdit_Numero;
        public DevExpress.XtraEditors.TextEdit TextEdit_Bairro => textEdit_Bairro;
        public DevExpress.XtraEditors.TextEdit TextEdit_Complemento => textEdit_Complemento;
        public DevExpress.XtraEditors.TextEdit TextEdit_Cidade => textEdit_Cidade;
        public DevExpress.XtraEditors.TextEdit TextEdit_CEP => textEdit_CEP;
        public DevExpress.XtraEditors.TextEdit TextEdit_Pais => textEdit_Pais;
        public DevExpress.XtraEditors.ComboBoxEdit ComboBoxEdit_UF => comboBoxEdit_UF;


        /// <summary>
        /// Raised once per run of Ajustar_Estado_Pais, so it fires after selection changes, after
        /// Limpar, and after UF assignments that change the index.
        /// </summary>
        public event EventHandler<CALTARIX_Estado_Mudou_EventArgs> CALTARIX_Estado_Mudou;

        /// <summary>
        /// The object behind each state combo item. ToString renders e.g. "AB - Nome". Sigla "EX"
        /// and an empty or filled Pais_Nome pick the branch taken in Ajustar_Estado_Pais.
        /// </summary>
        public class clsEstado
        {
            public override string ToString()
            {
                return this.Sigla + " - " + this.Nome;
            }

            /// <summary>
            /// Empty-string defaults mean the blank clsEstado handed to the event has no null
            /// fields.
            /// </summary>
            public string Sigla { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            public string Pais_Nome { get; set; } = string.Empty;
            public string Pais_ID { get; set; } = string.Empty;
        }

        public class CALTARIX_Estado_Mudou_EventArgs : EventArgs
        {
            public CALTARIX_Estado_Mudou_EventArgs(clsEstado Estado_Novo)
            {
                this.Estado_Novo = Estado_Novo;
            }
            public clsEstado Estado_Novo { get; private set; }
        }

        /// <summary>
        /// Read only inside Ajustar_Estado_Pais, so a change takes effect at the next state change
        /// or Limpar.
        /// </summary>
        public bool CALTARIX_Habilitar_Mascara_EX { get; set; } = false;

        public CALTARIXEndereco_Completo()
        {
            // Must come before the handlers below, which reference the controls it creates.
            InitializeComponent();

            // Every selection change re-runs the adjustment, which also raises
            // CALTARIX_Estado_Mudou.
            comboBoxEdit_UF.SelectedIndexChanged += (s, e) =>
            {
                Ajustar_Estado_Pais();
            };

            // An async event handler. The try/catch keeps failures from escaping the event, and
            // the finally ends the busy state begun by CALTARIX_Trabalho_Iniciar, even when the
            // lookup throws.
            simpleButton_Buscar_CEP.Click += async (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                try
                {
                    await Buscar_CEP();
                }
                catch (Exception ex)
                {
                    GlobalUtil.Erros.Processar_Erro(ex);
                }
                finally
                {
                    this.CALTARIX_Trabalho_Descansar();
                }
            };

            // Runs after the handlers are attached, so any selection made while the states load
            // goes through Ajustar_Estado_Pais.
            Inicializar_Componentes();
        }

        private async System.Threading.Tasks.Task Buscar_CEP()
        {
            // The designer never reaches the lookup service.
            if (this.DesignMode)
                return;

            // A blank field returns quietly, with no call and no error message.
            if (TextEdit_CEP.Text.IsNullOrWhiteSpace())
                return;

            // A new service instance per click, built from the global credentials.
            var _correiosService = new CorreiosService(GlobalUtil.GalnoNor_User, GlobalUtil.GalnoNor_Pass);
            // The service receives only the output of CALTARIX_Pegar_Numeros, not the masked text.
            var resultado = await _correiosService.ConsultarCEPAsync(TextEdit_CEP.Text.CALTARIX_Pegar_Numeros());

            // A null result or a false status goes to the error path. A missing description falls
            // back to the generic message.
            if (resultado?.Transacao?.Status ?? false)
            {
                // These setters call Trim, so each lookup field must be non-null. An exception
                // here reaches the click handler's catch after the earlier fields have already
                // been written.
                Logradouro = resultado.Logradouro;
                Bairro = resultado.Bairro;
                // Complemento receives the service's full street text, not a complement field.
                Complemento = resultado.LogradouroCompleto;
                Cidade = resultado.Cidade;
                // Assigned last: matching the state re-runs Ajustar_Estado_Pais, which resets the
                // country and CEP mask.
                UF = resultado.UF;
            }
            else
            {
                // The form fields stay as they were. The message takes the same Processar_Erro
                // path as exceptions caught in the click handler.
                GlobalUtil.Erros.Processar_Erro(new Exception(resultado?.Transacao?.CodigoStatusDescricao ?? "Erro ao consultar CEP."));
            }
        }

        /// <summary>
        /// First resets to the domestic defaults (CEP label and mask, search enabled, UF_EX
        /// hidden). Each branch below then overrides only what differs, so the reset must stay
        /// first.
        /// </summary>
        public void Ajustar_Estado_Pais()
        {
            if (this.DesignMode)
                return;

            layoutControlItem_CEP.Text = Idioma.CALTARIXEndereco_Completo_Rotulo_CEP;
            textEdit_CEP.CALTARIX_Mascarar_CEP();

            simpleButton_Buscar_CEP.Enabled = true;
            layoutControlItem_UF_EX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            var Estado = new clsEstado();
            var UF = comboBoxEdit_UF.CALTARIX_Pegar_Item();
            if (UF.Objeto != null)
            {
                // One of three branches follows: "EX" for foreign addresses, a state with
                // Pais_Nome where the country is fixed, or a state without one where the user
                // types the country.
                Estado = UF.Objeto as clsEstado;
                // "EX" is the foreign entry: ZIP label, no mask, and no CEP lookup. The extra
                // state box appears only when CALTARIX_Habilitar_Mascara_EX is set.
                if (Estado.Sigla == "EX")
                {
                    layoutControlItem_CEP.Text = Idioma.CALTARIXEndereco_Completo_Rotulo_ZIP;
                    // Clearing the mask type, edit mask and display format together lets a foreign
                    // code with letters and spaces, such as "A1B 2C3", be typed freely.
                    textEdit_CEP.Properties.Mask.MaskType = MaskType.None;
                    textEdit_CEP.Properties.Mask.EditMask = string.Empty;
                    textEdit_CEP.Properties.Mask.UseMaskAsDisplayFormat = false;
                    if (CALTARIX_Habilitar_Mascara_EX)
                        layoutControlItem_UF_EX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    simpleButton_Buscar_CEP.Enabled = false;
                    // Country stays locked when the state combo is read-only.
                    if (!comboBoxEdit_UF.ReadOnly)
                    {
                        // This branch never writes textEdit_Pais.Text, so whatever country was
                        // already in the field stays.
                        textEdit_Pais.ReadOnly = false;
                        simpleButton_Buscar_Pais.Enabled = true;
                    }
                }
                else
                {
                    if (!Estado.Pais_Nome.IsNullOrWhiteSpace())
                    {
                        // Locked because the country comes from the state entry.
                        textEdit_Pais.ReadOnly = true;
                        // The country is taken from between '<' and '>' in the item description.
                        // For example, "AB - Nome <Terra>" gives "Terra". Otherwise Pais_Nome is
                        // used.
                        if (UF.Descricao.IndexOf('<') != -1 && UF.Descricao.IndexOf('>') != -1)
                            textEdit_Pais.Text = UF.Descricao.Substring(UF.Descricao.IndexOf('<') + 1, UF.Descricao.IndexOf('>') - UF.Descricao.IndexOf('<') - 1);
                        else
                            textEdit_Pais.Text = Estado.Pais_Nome;

                        simpleButton_Buscar_Pais.Enabled = false;
                        
                        // Only this country gets the 5-3 digit mask, e.g. "12345-678". Others keep
                        // the mask applied by CALTARIX_Mascarar_CEP above.
                        if (Estado.Pais_Nome.ToUpper() == "BRASIL")
                        {
                            // This RegEx mask replaces the one from CALTARIX_Mascarar_CEP.
                            // UseMaskAsDisplayFormat keeps the hyphen shown after the editor loses
                            // focus.
                            textEdit_CEP.Properties.Mask.MaskType = MaskType.RegEx;
                            textEdit_CEP.Properties.Mask.EditMask = @"\d{5}-\d{3}";
                            textEdit_CEP.Properties.Mask.UseMaskAsDisplayFormat = true;
                        }
                    }
                    else
                    {
                        // A state without Pais_Nome leaves the country to the user, unless the
                        // combo is read-only.
                        if (!comboBoxEdit_UF.ReadOnly)
                        {
                            textEdit_Pais.ReadOnly = false;
                            simpleButton_Buscar_Pais.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                // With no state chosen, the country defaults to the current branch's country in
                // upper case. Estado stays an empty clsEstado, and the event below still carries
                // it.
                textEdit_Pais.Text = GlobalUtil.Logon.Filial_Atual.Endereco.Cidade.Pais.Nome.ToUpper();
                if (!comboBoxEdit_UF.ReadOnly)
                {
                    textEdit_Pais.ReadOnly = false;
                    simpleButton_Buscar_Pais.Enabled = true;
                }
            }

            // The sender is the combo, not this panel.
            var e = new CALTARIX_Estado_Mudou_EventArgs(Estado);
            CALTARIX_Estado_Mudou?.Invoke(comboBoxEdit_UF, e);
        }

        private void Inicializar_Componentes()
        {
            // Fills the parent. Sizes inside come from the layout items in InitializeComponent.
            Dock = DockStyle.Fill;
            // Kept hidden until an "EX" state is chosen with CALTARIX_Habilitar_Mascara_EX on.
            layoutControlItem_UF_EX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!DesignMode)
            {
                // Built from GlobalUtil.Logon.String_Conexao at construction, so the panel must be
                // created after the logon holds a connection string.
                var x = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The connection is used only to fill the state list and is closed right after.
                comboBoxEdit_UF.CALTARIX_Carregar_UF(x, true, "");
                x.Fechar();
            }
        }

        public void Limpar()
        {
            this.CALTARIX_Limpar_Controles_TextEdit();
            // Re-selecting index 0 while it is already selected raises no SelectedIndexChanged, so
            // the adjustment is called explicitly next.
            comboBoxEdit_UF.SelectedIndex = 0;
            // When index 0 holds no state, this refills the country from the current branch, so
            // Limpar does not leave the country blank.
            Ajustar_Estado_Pais();
        }

        public void CALTARIX_Esconder_Ponto_Referencia()
        {
            // Hiding the item only affects the screen. The value still goes through
            // Carregar_Endereco and Salvar_Endereco.
            layoutControlItem_Referencia.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void CALTARIX_Esconder_Latitude_Longitude()
        {
            layoutControlItem_Latitude.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // As with the reference field, both values keep loading and saving while hidden.
            layoutControlItem_Longitude.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void CALTARIX_Habilitar_Modo_Exterior()
        {
            // This triggers the adjustment only if an "EX" item exists and the selection actually
            // changes. After CALTARIX_Remover_UF_Exterior, nothing matches.
            UF = "EX"; //Ajustar estado, país e CEP
            // Ajustar_Estado_Pais checks ReadOnly, not Enabled, and has already run by now. So
            // disabling the combo here leaves the country editable.
            ComboBoxEdit_UF.Enabled = false;
            // Nothing in this class shows these two items again, so the buttons stay hidden for
            // the life of the panel.
            layoutControlItem_Buscar_Cidade.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Buscar_CEP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void CALTARIX_Remover_UF_Exterior()
        {
            // With the item gone, the foreign branch of Ajustar_Estado_Pais can no longer be
            // reached from the combo.
            comboBoxEdit_UF.CALTARIX_Remover_Item("EX");
        }

        /// <summary>
        /// Field order matters. Setting UF can change the selection, which runs Ajustar_Estado_Pais
        /// and overwrites the country text and CEP mask. So Pais is assigned after UF so the loaded
        /// country wins.
        /// </summary>
        public void Carregar_Endereco(clsEndereco endereco)
        {
            Logradouro = endereco.Logradouro;
            Numero = endereco.Numero;
            Bairro = endereco.Bairro;
            Complemento = endereco.Complemento;
            Cidade = endereco.Cidade_Nome;
            // CEP is set before UF, so the mask chosen by the state change applies to text that is
            // already loaded.
            CEP = endereco.CEP;
            UF = endereco.UF;
            // Loaded even while its box is hidden, so the value survives a load and save
            // unchanged.
            UF_Mascara_EX = endereco.UF_Mascara_EX;
            try
            {
                // A null Cidade or Pais on the record throws here, and the catch turns that into
                // an empty country.
                Pais = endereco.Cidade.Pais.Nome;
            }
            catch
            {
                Pais = string.Empty;
            }
            // The remaining fields don't react to the state, so their order is free.
            Ponto_de_Referencia = endereco.Ponto_de_Referencia;
            Latitude = endereco.Latitude;
            Longitude = endereco.Longitude;
        }

        /// <summary>
        /// Missing Cidade, UF and Pais objects are created first so the nested assignments cannot
        /// hit null. The state is written to Cidade.UF.Sigla, while loading reads endereco.UF.
        /// </summary>
        public void Salvar_Endereco(ref clsEndereco endereco)
        {
            endereco.Logradouro = Logradouro;
            endereco.Numero = Numero;
            endereco.Bairro = Bairro;
            endereco.Complemento = Complemento;
            if (endereco.Cidade == null)
                endereco.Cidade = new clsCidade(null);
            endereco.Cidade.Nome = Cidade;
            // Goes through the CEP getter, so the record gets the CALTARIX_Pegar_Numeros output,
            // not the masked display text.
            endereco.CEP = CEP;
            if (endereco.Cidade.UF == null)
                endereco.Cidade.UF = new clsUF(null);
            // The UF getter returns the upper-cased Sigla, or an empty string when no state is
            // chosen.
            endereco.Cidade.UF.Sigla = UF;
            endereco.UF_Mascara_EX = UF_Mascara_EX;
            if (endereco.Cidade.Pais == null)
                endereco.Cidade.Pais = new clsPais(null);
            // The field's text is saved as is, even when the user typed a country other than the
            // state's Pais_Nome.
            endereco.Cidade.Pais.Nome = Pais;
            endereco.Ponto_de_Referencia = Ponto_de_Referencia;
            endereco.Latitude = Latitude;
            endereco.Longitude = Longitude;
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container when there is one, then lets the base UserControl
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Designer-generated setup. It creates the editors and layout items and applies localized
        /// resources. Each item gets its place on an 823-by-168 grid. Work is wrapped in
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout so layout is computed once at the end.
        /// Fixed Min and Max sizes keep the number, CEP, button and foreign-state items from
        /// stretching.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXEndereco_Completo));
            this.layoutControl_Endereco = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Buscar_CEP = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_UF_EX = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Longitude = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Latitude = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Referencia = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Buscar_Pais = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Buscar_Cidade = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Pais = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Logradouro = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Estado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Logradouro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Buscar_Pais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Buscar_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Referencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Latitude = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Longitude = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF_EX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Buscar_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Endereco)).BeginInit();
            this.layoutControl_Endereco.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF_EX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Longitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Latitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Referencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Logradouro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Estado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logradouro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Pais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Latitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Longitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF_EX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_CEP)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Endereco
            // 
            resources.ApplyResources(this.layoutControl_Endereco, "layoutControl_Endereco");
            this.layoutControl_Endereco.Controls.Add(this.simpleButton_Buscar_CEP);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_UF_EX);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Longitude);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Latitude);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Referencia);
            this.layoutControl_Endereco.Controls.Add(this.simpleButton_Buscar_Pais);
            this.layoutControl_Endereco.Controls.Add(this.simpleButton_Buscar_Cidade);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Pais);
            this.layoutControl_Endereco.Controls.Add(this.comboBoxEdit_UF);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_CEP);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Cidade);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Complemento);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Bairro);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Endereco.Controls.Add(this.textEdit_Logradouro);
            this.layoutControl_Endereco.Name = "layoutControl_Endereco";
            this.layoutControl_Endereco.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1473, 427, 921, 499);
            this.layoutControl_Endereco.Root = this.Root;
            // 
            // simpleButton_Buscar_CEP
            // 
            resources.ApplyResources(this.simpleButton_Buscar_CEP, "simpleButton_Buscar_CEP");
            this.simpleButton_Buscar_CEP.ImageOptions.ImageKey = resources.GetString("simpleButton_Buscar_CEP.ImageOptions.ImageKey");
            this.simpleButton_Buscar_CEP.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Buscar_CEP.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar_CEP.ImageOptions.SvgImage")));
            this.simpleButton_Buscar_CEP.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Buscar_CEP.Name = "simpleButton_Buscar_CEP";
            this.simpleButton_Buscar_CEP.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_UF_EX
            // 
            resources.ApplyResources(this.textEdit_UF_EX, "textEdit_UF_EX");
            this.textEdit_UF_EX.Name = "textEdit_UF_EX";
            this.textEdit_UF_EX.Properties.MaxLength = 30;
            this.textEdit_UF_EX.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Longitude
            // 
            resources.ApplyResources(this.textEdit_Longitude, "textEdit_Longitude");
            this.textEdit_Longitude.Name = "textEdit_Longitude";
            this.textEdit_Longitude.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Longitude.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Longitude.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Latitude
            // 
            resources.ApplyResources(this.textEdit_Latitude, "textEdit_Latitude");
            this.textEdit_Latitude.Name = "textEdit_Latitude";
            this.textEdit_Latitude.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Latitude.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Latitude.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Referencia
            // 
            resources.ApplyResources(this.textEdit_Referencia, "textEdit_Referencia");
            this.textEdit_Referencia.Name = "textEdit_Referencia";
            this.textEdit_Referencia.StyleController = this.layoutControl_Endereco;
            // 
            // simpleButton_Buscar_Pais
            // 
            resources.ApplyResources(this.simpleButton_Buscar_Pais, "simpleButton_Buscar_Pais");
            this.simpleButton_Buscar_Pais.ImageOptions.ImageKey = resources.GetString("simpleButton_Buscar_Pais.ImageOptions.ImageKey");
            this.simpleButton_Buscar_Pais.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Buscar_Pais.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar_Pais.ImageOptions.SvgImage")));
            this.simpleButton_Buscar_Pais.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Buscar_Pais.Name = "simpleButton_Buscar_Pais";
            this.simpleButton_Buscar_Pais.StyleController = this.layoutControl_Endereco;
            // 
            // simpleButton_Buscar_Cidade
            // 
            resources.ApplyResources(this.simpleButton_Buscar_Cidade, "simpleButton_Buscar_Cidade");
            this.simpleButton_Buscar_Cidade.ImageOptions.ImageKey = resources.GetString("simpleButton_Buscar_Cidade.ImageOptions.ImageKey");
            this.simpleButton_Buscar_Cidade.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Buscar_Cidade.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar_Cidade.ImageOptions.SvgImage")));
            this.simpleButton_Buscar_Cidade.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Buscar_Cidade.Name = "simpleButton_Buscar_Cidade";
            this.simpleButton_Buscar_Cidade.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Pais
            // 
            resources.ApplyResources(this.textEdit_Pais, "textEdit_Pais");
            this.textEdit_Pais.Name = "textEdit_Pais";
            this.textEdit_Pais.StyleController = this.layoutControl_Endereco;
            // 
            // comboBoxEdit_UF
            // 
            resources.ApplyResources(this.comboBoxEdit_UF, "comboBoxEdit_UF");
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_UF.Properties.Buttons"))))});
            this.comboBoxEdit_UF.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_CEP
            // 
            resources.ApplyResources(this.textEdit_CEP, "textEdit_CEP");
            this.textEdit_CEP.Name = "textEdit_CEP";
            this.textEdit_CEP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CEP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CEP.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Cidade
            // 
            resources.ApplyResources(this.textEdit_Cidade, "textEdit_Cidade");
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            this.textEdit_Cidade.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Complemento
            // 
            resources.ApplyResources(this.textEdit_Complemento, "textEdit_Complemento");
            this.textEdit_Complemento.Name = "textEdit_Complemento";
            this.textEdit_Complemento.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Bairro
            // 
            resources.ApplyResources(this.textEdit_Bairro, "textEdit_Bairro");
            this.textEdit_Bairro.Name = "textEdit_Bairro";
            this.textEdit_Bairro.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Numero
            // 
            resources.ApplyResources(this.textEdit_Numero, "textEdit_Numero");
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Numero.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Numero.StyleController = this.layoutControl_Endereco;
            // 
            // textEdit_Logradouro
            // 
            resources.ApplyResources(this.textEdit_Logradouro, "textEdit_Logradouro");
            this.textEdit_Logradouro.Name = "textEdit_Logradouro";
            this.textEdit_Logradouro.StyleController = this.layoutControl_Endereco;
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
            this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
            this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Numero,
            this.layoutControlItem_Bairro,
            this.layoutControlItem_Estado,
            this.layoutControlItem_Pais,
            this.layoutControlItem_Logradouro,
            this.layoutControlItem_CEP,
            this.layoutControlItem_Buscar_Pais,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_Buscar_Cidade,
            this.layoutControlItem_Complemento,
            this.layoutControlItem_Referencia,
            this.layoutControlItem_Latitude,
            this.layoutControlItem_Longitude,
            this.layoutControlItem_UF_EX,
            this.layoutControlItem_Buscar_CEP});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(823, 168);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Numero
            // 
            resources.ApplyResources(this.layoutControlItem_Numero, "layoutControlItem_Numero");
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero.ImageOptions.ImageKey");
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(655, 0);
            this.layoutControlItem_Numero.MaxSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Numero.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Numero.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Bairro
            // 
            resources.ApplyResources(this.layoutControlItem_Bairro, "layoutControlItem_Bairro");
            this.layoutControlItem_Bairro.Control = this.textEdit_Bairro;
            this.layoutControlItem_Bairro.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Bairro.ImageOptions.ImageKey");
            this.layoutControlItem_Bairro.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            this.layoutControlItem_Bairro.Size = new System.Drawing.Size(271, 26);
            this.layoutControlItem_Bairro.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem_Estado
            // 
            resources.ApplyResources(this.layoutControlItem_Estado, "layoutControlItem_Estado");
            this.layoutControlItem_Estado.Control = this.comboBoxEdit_UF;
            this.layoutControlItem_Estado.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Estado.ImageOptions.ImageKey");
            this.layoutControlItem_Estado.Location = new System.Drawing.Point(316, 50);
            this.layoutControlItem_Estado.Name = "layoutControlItem_Estado";
            this.layoutControlItem_Estado.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem_Estado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Estado.TextSize = new System.Drawing.Size(17, 13);
            this.layoutControlItem_Estado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pais
            // 
            resources.ApplyResources(this.layoutControlItem_Pais, "layoutControlItem_Pais");
            this.layoutControlItem_Pais.Control = this.textEdit_Pais;
            this.layoutControlItem_Pais.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Pais.ImageOptions.ImageKey");
            this.layoutControlItem_Pais.Location = new System.Drawing.Point(581, 50);
            this.layoutControlItem_Pais.Name = "layoutControlItem_Pais";
            this.layoutControlItem_Pais.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Pais.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Pais.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem_Pais.TextToControlDistance = 5;
            // 
            // layoutControlItem_Logradouro
            // 
            resources.ApplyResources(this.layoutControlItem_Logradouro, "layoutControlItem_Logradouro");
            this.layoutControlItem_Logradouro.Control = this.textEdit_Logradouro;
            this.layoutControlItem_Logradouro.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Logradouro.ImageOptions.ImageKey");
            this.layoutControlItem_Logradouro.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Logradouro.Name = "layoutControlItem_Logradouro";
            this.layoutControlItem_Logradouro.Size = new System.Drawing.Size(655, 24);
            this.layoutControlItem_Logradouro.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem_CEP
            // 
            resources.ApplyResources(this.layoutControlItem_CEP, "layoutControlItem_CEP");
            this.layoutControlItem_CEP.Control = this.textEdit_CEP;
            this.layoutControlItem_CEP.ImageOptions.ImageKey = resources.GetString("layoutControlItem_CEP.ImageOptions.ImageKey");
            this.layoutControlItem_CEP.Location = new System.Drawing.Point(655, 24);
            this.layoutControlItem_CEP.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem_CEP.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            this.layoutControlItem_CEP.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItem_CEP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CEP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_CEP.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem_CEP.TextToControlDistance = 5;
            // 
            // layoutControlItem_Buscar_Pais
            // 
            resources.ApplyResources(this.layoutControlItem_Buscar_Pais, "layoutControlItem_Buscar_Pais");
            this.layoutControlItem_Buscar_Pais.Control = this.simpleButton_Buscar_Pais;
            this.layoutControlItem_Buscar_Pais.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Buscar_Pais.ImageOptions.ImageKey");
            this.layoutControlItem_Buscar_Pais.Location = new System.Drawing.Point(778, 50);
            this.layoutControlItem_Buscar_Pais.MaxSize = new System.Drawing.Size(45, 24);
            this.layoutControlItem_Buscar_Pais.MinSize = new System.Drawing.Size(45, 24);
            this.layoutControlItem_Buscar_Pais.Name = "layoutControlItem_Buscar_Pais";
            this.layoutControlItem_Buscar_Pais.Size = new System.Drawing.Size(45, 24);
            this.layoutControlItem_Buscar_Pais.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_Pais.TextVisible = false;
            // 
            // layoutControlItem_Cidade
            // 
            resources.ApplyResources(this.layoutControlItem_Cidade, "layoutControlItem_Cidade");
            this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
            this.layoutControlItem_Cidade.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Cidade.ImageOptions.ImageKey");
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(271, 24);
            this.layoutControlItem_Cidade.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem_Buscar_Cidade
            // 
            resources.ApplyResources(this.layoutControlItem_Buscar_Cidade, "layoutControlItem_Buscar_Cidade");
            this.layoutControlItem_Buscar_Cidade.Control = this.simpleButton_Buscar_Cidade;
            this.layoutControlItem_Buscar_Cidade.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Buscar_Cidade.ImageOptions.ImageKey");
            this.layoutControlItem_Buscar_Cidade.Location = new System.Drawing.Point(271, 50);
            this.layoutControlItem_Buscar_Cidade.MaxSize = new System.Drawing.Size(45, 24);
            this.layoutControlItem_Buscar_Cidade.MinSize = new System.Drawing.Size(45, 24);
            this.layoutControlItem_Buscar_Cidade.Name = "layoutControlItem_Buscar_Cidade";
            this.layoutControlItem_Buscar_Cidade.Size = new System.Drawing.Size(45, 24);
            this.layoutControlItem_Buscar_Cidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_Cidade.TextVisible = false;
            // 
            // layoutControlItem_Complemento
            // 
            resources.ApplyResources(this.layoutControlItem_Complemento, "layoutControlItem_Complemento");
            this.layoutControlItem_Complemento.Control = this.textEdit_Complemento;
            this.layoutControlItem_Complemento.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Complemento.ImageOptions.ImageKey");
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(271, 24);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(384, 26);
            this.layoutControlItem_Complemento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Complemento.TextSize = new System.Drawing.Size(69, 13);
            this.layoutControlItem_Complemento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Referencia
            // 
            resources.ApplyResources(this.layoutControlItem_Referencia, "layoutControlItem_Referencia");
            this.layoutControlItem_Referencia.Control = this.textEdit_Referencia;
            this.layoutControlItem_Referencia.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Referencia.ImageOptions.ImageKey");
            this.layoutControlItem_Referencia.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Referencia.Name = "layoutControlItem_Referencia";
            this.layoutControlItem_Referencia.Size = new System.Drawing.Size(443, 94);
            this.layoutControlItem_Referencia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Referencia.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Referencia.TextToControlDistance = 5;
            // 
            // layoutControlItem_Latitude
            // 
            resources.ApplyResources(this.layoutControlItem_Latitude, "layoutControlItem_Latitude");
            this.layoutControlItem_Latitude.Control = this.textEdit_Latitude;
            this.layoutControlItem_Latitude.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Latitude.ImageOptions.ImageKey");
            this.layoutControlItem_Latitude.Location = new System.Drawing.Point(443, 74);
            this.layoutControlItem_Latitude.Name = "layoutControlItem_Latitude";
            this.layoutControlItem_Latitude.Size = new System.Drawing.Size(181, 94);
            this.layoutControlItem_Latitude.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Latitude.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem_Latitude.TextToControlDistance = 5;
            // 
            // layoutControlItem_Longitude
            // 
            resources.ApplyResources(this.layoutControlItem_Longitude, "layoutControlItem_Longitude");
            this.layoutControlItem_Longitude.Control = this.textEdit_Longitude;
            this.layoutControlItem_Longitude.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Longitude.ImageOptions.ImageKey");
            this.layoutControlItem_Longitude.Location = new System.Drawing.Point(624, 74);
            this.layoutControlItem_Longitude.Name = "layoutControlItem_Longitude";
            this.layoutControlItem_Longitude.Size = new System.Drawing.Size(199, 94);
            this.layoutControlItem_Longitude.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Longitude.TextSize = new System.Drawing.Size(51, 13);
            this.layoutControlItem_Longitude.TextToControlDistance = 5;
            // 
            // layoutControlItem_UF_EX
            // 
            resources.ApplyResources(this.layoutControlItem_UF_EX, "layoutControlItem_UF_EX");
            this.layoutControlItem_UF_EX.Control = this.textEdit_UF_EX;
            this.layoutControlItem_UF_EX.ImageOptions.ImageKey = resources.GetString("layoutControlItem_UF_EX.ImageOptions.ImageKey");
            this.layoutControlItem_UF_EX.Location = new System.Drawing.Point(501, 50);
            this.layoutControlItem_UF_EX.MaxSize = new System.Drawing.Size(80, 24);
            this.layoutControlItem_UF_EX.MinSize = new System.Drawing.Size(80, 24);
            this.layoutControlItem_UF_EX.Name = "layoutControlItem_UF_EX";
            this.layoutControlItem_UF_EX.Size = new System.Drawing.Size(80, 24);
            this.layoutControlItem_UF_EX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_UF_EX.TextVisible = false;
            // 
            // layoutControlItem_Buscar_CEP
            // 
            resources.ApplyResources(this.layoutControlItem_Buscar_CEP, "layoutControlItem_Buscar_CEP");
            this.layoutControlItem_Buscar_CEP.Control = this.simpleButton_Buscar_CEP;
            this.layoutControlItem_Buscar_CEP.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Buscar_CEP.ImageOptions.ImageKey");
            this.layoutControlItem_Buscar_CEP.Location = new System.Drawing.Point(778, 24);
            this.layoutControlItem_Buscar_CEP.MaxSize = new System.Drawing.Size(45, 26);
            this.layoutControlItem_Buscar_CEP.MinSize = new System.Drawing.Size(45, 26);
            this.layoutControlItem_Buscar_CEP.Name = "layoutControlItem_Buscar_CEP";
            this.layoutControlItem_Buscar_CEP.Size = new System.Drawing.Size(45, 26);
            this.layoutControlItem_Buscar_CEP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_CEP.TextVisible = false;
            // 
            // CALTARIXEndereco_Completo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Endereco);
            this.Name = "CALTARIXEndereco_Completo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Endereco)).EndInit();
            this.layoutControl_Endereco.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF_EX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Longitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Latitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Referencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Logradouro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Estado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logradouro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Pais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Latitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Longitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF_EX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_CEP)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
