/*
 * A user control that edits a single address: trimmed string properties read and write the
 * layout's text editors, and the state combo drives the rest of the form. Each change of the
 * combo's selection runs Ajustar_Estado_Pais, which resets the postal-code label and mask, shows
 * or hides the foreign-state field, sets the country text and whether it can be edited, then
 * raises CALTARIX_Estado_Mudou with the selected clsEstado. The constructor builds the layout,
 * wires that handler and the CEP lookup button, then fills the combo from the database.
 * Carregar_Endereco copies a clsEndereco into the fields, and Salvar_Endereco writes them back,
 * creating any missing nested city, UF or country objects.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace BriveVan.Componentes
{
    public partial class CALTARIXEndereco_Completo : System.Windows.Forms.UserControl
    {

        #region Propriedades

        /// <summary>
        /// Read by Ajustar_Estado_Pais only when the selected state is "EX". Changing it does not
        /// re-run that method, so the UF_EX field's visibility follows on the next selection change
        /// or Limpar.
        /// </summary>
        public bool CALTARIX_Habilitar_Mascara_EX { get; set; }

        /// <summary>
        /// These setters call Trim on the value, so a null argument throws a
        /// NullReferenceException; callers must pass empty strings instead of null.
        /// </summary>
        public string Logradouro { get { return textEdit_Logradouro.Text.Trim(); } set { textEdit_Logradouro.Text = value.Trim(); } }
        public string Numero { get { return textEdit_Numero.Text.Trim(); } set { textEdit_Numero.Text = value.Trim(); } }
        public string Bairro { get { return textEdit_Bairro.Text.Trim(); } set { textEdit_Bairro.Text = value.Trim(); } }
        public string Complemento { get { return textEdit_Complemento.Text.Trim(); } set { textEdit_Complemento.Text = value.Trim(); } }
        public string Cidade { get { return textEdit_Cidade.Text.Trim(); } set { textEdit_Cidade.Text = value.Trim(); } }
        /// <summary>
        /// Unlike its siblings, the getter returns the text passed through CALTARIX_Pegar_Numeros
        /// rather than a trimmed copy, the same form Buscar_CEP sends to the lookup service, while
        /// the setter stores the trimmed value as given.
        /// </summary>
        public string CEP { get { return textEdit_CEP.Text.CALTARIX_Pegar_Numeros(); } set { textEdit_CEP.Text = value.Trim(); } }
        public string UF
        {
            get
            {
                // The code comes from the clsEstado held in the selected item's Objeto and is
                // upper-cased; when the selected item carries no object the result is empty.
                CALTARIX.Dicionario item = comboBoxEdit_UF.CALTARIX_Pegar_Item();
                if (item.Objeto != null)
                    return (item.Objeto as clsEstado).Sigla.ToUpper();
                else
                    return string.Empty;
            }
            set
            {
                // A blank value selects index 0 instead of searching. Matching compares each
                // item's Chave with the value after ToUpper on both, so "sp" finds "SP"; if
                // nothing matches, the selection is left as it was and no event fires.
                if (value.IsNullOrWhiteSpace())
                {
                    comboBoxEdit_UF.SelectedIndex = 0;
                    
                    return;
                }
                // Each change of SelectedIndex fires Ajustar_Estado_Pais through the handler wired
                // in the constructor, so setting UF also resets the mask and country and raises
                // CALTARIX_Estado_Mudou.
                for (int i = 1; i < comboBoxEdit_UF.Properties.Items.Count; i++)
                {
                    if ((comboBoxEdit_UF.Properties.Items[i] as CALTARIX.Dicionario).Chave.ToUpper() == value.ToUpper())
                    {
                        comboBoxEdit_UF.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Free-text state for foreign addresses. Its field is shown only when "EX" is selected and
        /// CALTARIX_Habilitar_Mascara_EX is set.
        /// </summary>
        public string UF_Mascara_EX { get { return textEdit_UF_EX.Text.Trim(); } set { textEdit_UF_EX.Text = value.Trim(); } }
        public string Pais { get { return textEdit_Pais.Text.Trim(); } set { textEdit_Pais.Text = value.Trim(); } }
        public string Ponto_de_Referencia { get { return textEdit_Referencia.Text.Trim(); } set { textEdit_Referencia.Text = value.Trim(); } }
        public string Latitude { get { return textEdit_Latitude.Text.Trim(); } set { textEdit_Latitude.Text = value.Trim(); } }
        public string Longitude { get { return textEdit_Longitude.Text.Trim(); } set { textEdit_Longitude.Text = value.Trim(); } }

        public TextEdit TextEdit_Logradouro { get { return this.textEdit_Logradouro; } }
        public TextEdit TextEdit_Numero { get { return this.textEdit_Numero; } }
        public TextEdit TextEdit_Bairro { get { return this.textEdit_Bairro; } }
        public TextEdit TextEdit_Complemento { get { return this.textEdit_Complemento; } }
        public TextEdit TextEdit_Cidade { get { return this.textEdit_Cidade; } }
        public TextEdit TextEdit_CEP { get { return this.textEdit_CEP; } }
        public TextEdit TextEdit_Pais { get { return this.textEdit_Pais; } }
        public ComboBoxEdit ComboBoxEdit_UF { get { return this.comboBoxEdit_UF; } }

        #endregion

        /// <summary>
        /// Raised at the end of each Ajustar_Estado_Pais run outside design mode, with the combo as
        /// sender; Estado_Novo is a new, empty clsEstado when no item with an object is selected.
        /// </summary>
        public event EventHandler<CALTARIX_Estado_Mudou_EventArgs> CALTARIX_Estado_Mudou;

        #region Construtor

        public CALTARIXEndereco_Completo()
        {
            InitializeComponent();

            comboBoxEdit_UF.SelectedIndexChanged += (s, e) => { Ajustar_Estado_Pais(); };

            // The busy indicator starts before the await and stops in finally, so it stops even
            // when the lookup throws; exceptions go to the global handler rather than out of the
            // async event handler.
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

            Inicializar_Componentes();
        }

        /// <summary>
        /// Returns early in design mode or when the CEP field is blank. On success it overwrites
        /// street, district, complement (from LogradouroCompleto) and city, then UF through its
        /// setter, which also re-runs Ajustar_Estado_Pais; number, country and reference are
        /// untouched. A null result or a false status is reported to the global handler with the
        /// service's description, or a fixed message when none exists, and is not thrown.
        /// </summary>
        async Task Buscar_CEP()
        {
            if (this.DesignMode)
                return;

            if (TextEdit_CEP.Text.IsNullOrWhiteSpace())
                return;

            var resultado = await new CALTARIX.GALNONOR.Std.CorreiosService(GlobalUtil.GalnoNor_User, GlobalUtil.GalnoNor_Pass).ConsultarCEPAsync(TextEdit_CEP.Text.CALTARIX_Pegar_Numeros());

            if (resultado is not null && resultado.Transacao?.Status == true)
            {
                Logradouro = resultado.Logradouro;
                Bairro = resultado.Bairro;
                Complemento = resultado.LogradouroCompleto;
                Cidade = resultado.Cidade;
                UF = resultado.UF;
            }
            else
                GlobalUtil.Erros.Processar_Erro(new Exception(resultado?.Transacao?.CodigoStatusDescricao ?? "Erro ao consultar CEP."));
        }

        /// <summary>
        /// The object stored in each combo item's Objeto; ToString yields "Sigla - Nome".
        /// Ajustar_Estado_Pais uses Pais_Nome to decide whether the country field is locked.
        /// </summary>
        public class clsEstado
        {
            public string Sigla { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            public string Pais_Nome { get; set; } = string.Empty;
            public string Pais_ID { get; set; } = string.Empty;
            public override string ToString()
            {
                return $"{Sigla} - {Nome}";
            }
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
        /// Order matters: it first restores the CEP label and mask, hides the foreign-state field
        /// and enables lookup only when the combo is editable, then each case overrides parts of
        /// that. "EX" clears the mask, relabels, disables lookup and opens the country field; a
        /// state with a country name locks and fills the country field; a state without one, or no
        /// object, opens it. Country editability is not reset at the top, so with a read-only combo
        /// it keeps its previous state.
        /// </summary>
        public void Ajustar_Estado_Pais()
        {
            if (this.DesignMode)
                return;

            layoutControlItem_CEP.Text = Idioma.CALTARIXEndereco_Completo_Rotulo_CEP;
            textEdit_CEP.CALTARIX_Mascarar_CEP();
            simpleButton_Buscar_CEP.Enabled = !comboBoxEdit_UF.ReadOnly;

            layoutControlItem_UF_EX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            clsEstado estado = new clsEstado();

            CALTARIX.Dicionario item_Atual = comboBoxEdit_UF.CALTARIX_Pegar_Item();
            if (item_Atual.Objeto != null)
            {
                estado = item_Atual.Objeto as clsEstado;
                if (estado.Sigla == "EX")
                {
                    layoutControlItem_CEP.Text = Idioma.CALTARIXEndereco_Completo_Rotulo_ZIP;
                    textEdit_CEP.Properties.Mask.MaskType = MaskType.None;
                    textEdit_CEP.Properties.Mask.EditMask = String.Empty;
                    textEdit_CEP.Properties.Mask.UseMaskAsDisplayFormat = false;
                    if (CALTARIX_Habilitar_Mascara_EX) layoutControlItem_UF_EX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    simpleButton_Buscar_CEP.Enabled = false;
                    if (!comboBoxEdit_UF.ReadOnly)
                    {
                        this.textEdit_Pais.ReadOnly = false;
                        this.simpleButton_Buscar_Pais.Enabled = true;
                    }
                }
                else
                {
                    if (!estado.Pais_Nome.IsNullOrWhiteSpace())
                    {
                        this.textEdit_Pais.ReadOnly = true;
                        // Prefers the text between the first '<' and the first '>' of the item's
                        // description; example: "SP - Sao Paulo <Brasil>" gives "Brasil". Without
                        // both brackets it uses Pais_Nome.
                        if (item_Atual.Descricao.IndexOf('<') != -1 && item_Atual.Descricao.IndexOf('>') != -1)
                            this.textEdit_Pais.Text = item_Atual.Descricao.Substring(item_Atual.Descricao.IndexOf('<') + 1, item_Atual.Descricao.IndexOf('>') - item_Atual.Descricao.IndexOf('<') - 1);
                        else
                            this.textEdit_Pais.Text = estado.Pais_Nome;
                        this.simpleButton_Buscar_Pais.Enabled = false;

                        // The match ignores case. Example: with this mask, typed digits 12345678
                        // display as 12345-678. For other countries the mask set by
                        // CALTARIX_Mascarar_CEP at the top stays.
                        if (estado.Pais_Nome.ToUpper() == "BRASIL")
                        {
                            textEdit_CEP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                            textEdit_CEP.Properties.Mask.EditMask = "\\d{5}-\\d{3}";
                            textEdit_CEP.Properties.Mask.UseMaskAsDisplayFormat = true;
                        }
                    }
                    else
                    {
                        if (!comboBoxEdit_UF.ReadOnly)
                        {
                            this.textEdit_Pais.ReadOnly = false;
                            this.simpleButton_Buscar_Pais.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                // With no state object, the country defaults to the logged-in branch's country
                // name in upper case, so this path needs that whole chain to be set.
                this.textEdit_Pais.Text = GlobalUtil.Logon.Filial_Atual.Endereco.Cidade.Pais.Nome.ToUpper();
                if (!comboBoxEdit_UF.ReadOnly)
                {
                    this.textEdit_Pais.ReadOnly = false;
                    this.simpleButton_Buscar_Pais.Enabled = true;
                }
            }

            CALTARIX_Estado_Mudou_EventArgs ev = new CALTARIX_Estado_Mudou_EventArgs(estado);
            CALTARIX_Estado_Mudou?.Invoke(this.comboBoxEdit_UF, ev);
        }

        /// <summary>
        /// Docks to fill its parent and hides the foreign-state field before any selection exists;
        /// the UF list is loaded only at run time, over a new connection that is closed right after
        /// loading.
        /// </summary>
        void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlItem_UF_EX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (!this.DesignMode)
            {
                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                comboBoxEdit_UF.CALTARIX_Carregar_UF(conexao, true, "");
                conexao.Fechar();
            }
        }

        #endregion

        /// <summary>
        /// Ajustar_Estado_Pais is called directly because setting index 0 fires
        /// SelectedIndexChanged only when the index actually changes; the explicit call makes sure
        /// the mask, country and event are refreshed even if index 0 was already selected.
        /// </summary>
        public void Limpar()
        {
            this.CALTARIX_Limpar_Controles_TextEdit();
            this.comboBoxEdit_UF.SelectedIndex = 0;
            Ajustar_Estado_Pais();
        }

        public void CALTARIX_Esconder_Ponto_Referencia()
        {
            this.layoutControlItem_Referencia.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void CALTARIX_Esconder_Latitude_Longitude()
        {
            this.layoutControlItem_Latitude.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Longitude.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        }

        public void CALTARIX_Habilitar_Modo_Exterior()
        {
            // The "EX" item must still be in the list. After CALTARIX_Remover_UF_Exterior, the UF
            // setter finds no match and the selection stays as it was.
            UF = "EX";

            // Disabling the combo keeps "EX" fixed. Ajustar_Estado_Pais checks ReadOnly rather
            // than Enabled, so the country field and its lookup button stay usable.
            this.ComboBoxEdit_UF.Enabled = false;

            this.layoutControlItem_Buscar_Cidade.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            this.layoutControlItem_Buscar_CEP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void CALTARIX_Remover_UF_Exterior()
        {
            this.comboBoxEdit_UF.CALTARIX_Remover_Item("EX");
        }

        /// <summary>
        /// CEP is set before UF, so the UF setter's run of Ajustar_Estado_Pais masks the CEP
        /// already in the field. That run may fill the country from the state, but Pais is assigned
        /// afterwards and wins; any exception reading the nested country name, including a null
        /// name hitting Trim, leaves the country empty.
        /// </summary>
        public void Carregar_Endereco(BriveVan.Objetos.clsEndereco endereco)
        {
            Logradouro = endereco.Logradouro;
            Numero = endereco.Numero;
            Bairro = endereco.Bairro;
            Complemento = endereco.Complemento;
            Cidade = endereco.Cidade_Nome;
            CEP = endereco.CEP;
            UF = endereco.UF;
            UF_Mascara_EX = endereco.UF_Mascara_EX;
            try
            {
                Pais = endereco.Cidade.Pais.Nome;
            }
            catch { Pais = String.Empty; }
            Ponto_de_Referencia = endereco.Ponto_de_Referencia;
            Latitude = endereco.Latitude;
            Longitude = endereco.Longitude;
        }

        /// <summary>
        /// Fills the given object in place. Missing city, UF or country objects are created with a
        /// null argument so the nested assignments have targets, while existing ones are modified,
        /// not replaced. UF is stored as the selected state's code (empty when none) and CEP in the
        /// getter's form.
        /// </summary>
        public void Salvar_Endereco(ref BriveVan.Objetos.clsEndereco endereco)
        {
            endereco.Logradouro = Logradouro;
            endereco.Numero = Numero;
            endereco.Bairro = Bairro;
            endereco.Complemento = Complemento;
            if (endereco.Cidade == null)
                endereco.Cidade = new BriveVan.Objetos.clsCidade(null);
            endereco.Cidade.Nome = Cidade;
            endereco.CEP = CEP;
            if (endereco.Cidade.UF == null)
                endereco.Cidade.UF = new BriveVan.Objetos.clsUF(null);
            endereco.Cidade.UF.Sigla = UF;
            endereco.UF_Mascara_EX = UF_Mascara_EX;
            if (endereco.Cidade.Pais == null)
                endereco.Cidade.Pais = new BriveVan.Objetos.clsPais(null);
            endereco.Cidade.Pais.Nome = Pais;
            endereco.Ponto_de_Referencia = Ponto_de_Referencia;
            endereco.Latitude = Latitude;
            endereco.Longitude = Longitude;
        }
    }
}
