/*
 * Lets the user edit one fiscal exception rule: origin and tax situation codes, forced ICMS base
 * and rates, PIS, COFINS and IPI rates, IVA, in-state and out-of-state CFOPs with their
 * descriptions, an ICMS-ST mode with its base option, formula links and cBenef. Load attaches
 * every handler and then calls Inicializar_Componentes, which fills the code combos (each with an
 * empty item 0) and the formula lookups from stored procedures. Shown then loads the rule named by
 * ID through clsExcecao_Fiscal and maps its values onto the controls. The checkbox and radio
 * handlers enable, disable and reset dependent fields, so loading calls each handler before it
 * writes a stored value. Saving validates the ICMS-ST inputs, rebuilds clsExcecao_Fiscal from the
 * controls, saves it and closes with OK, while Fechar closes with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;

using static BriveVan.Util;
using CALTARIX;
using BriveVan.Idiomas;

namespace BriveVan.Fiscal
{
    public partial class frmMapa_Fiscal_Excecao_Aplicacao : DevExpress.XtraEditors.XtraForm
    {
        #region Métodos Privados

        /// <summary>
        /// The member order must match the item order of radioGroup_ICMS_ST, because each member is
        /// cast to int and used as its SelectedIndex. Inserting or reordering a member without
        /// changing the radio items breaks both loading and saving.
        /// </summary>
        enum eICMS_ST
        {
            /// <summary>
            /// Index 0. Saved as ICMS_ST_Nao_Aplicar, and selecting it also forces the ST base
            /// option back to "same reduction".
            /// </summary>
            Sem_ST,
            /// <summary>
            /// Index 1. This one radio option stands for two stored modes, adjusted IVA and fixed
            /// IVA, and checkEdit_Ignorar_IVA_Ajustado chooses between them.
            /// </summary>
            Com_ST_IVA,
            /// <summary>
            /// Index 2. Selecting it clears and disables the ignore-adjusted-IVA checkbox.
            /// </summary>
            Com_ST_DIferencial,
            /// <summary>
            /// Indexes 3 to 6 (Alt_1 to Alt_4) each map one to one to a stored mode. The radio
            /// handler has no branch for them, so only the shared disabling step runs.
            /// </summary>
            Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_1,
            Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_2,
            Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_3,
            Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_4,
            /// <summary>
            /// Index 7. The only mode that enables the specific DIFAL rate field, and saving is
            /// refused unless that rate is above 0.
            /// </summary>
            Com_ST_Diferencial_Aliquota_Especifica,
            /// <summary>
            /// Index 8. Enables the DIFAL formula lookup, and saving needs a formula selected in
            /// it.
            /// </summary>
            Com_ST_Formula_DIFAL,
            /// <summary>
            /// Index 9, the last value, so the radio group needs at least ten items. Like
            /// Com_ST_IVA it covers two stored modes, told apart by the checkbox.
            /// </summary>
            Com_ST_Formula_ST
        }

        /// <summary>
        /// The member order must match the three items of radioGroup_ICMS_ST_Base (ignore, same
        /// reduction, different reduction), since the values are used directly as its
        /// SelectedIndex.
        /// </summary>
        enum eICMS_ST_Reducao
        {
            /// <summary>
            /// Index 0. Saved as a specific base of exactly 100, and the %Base field is fixed at
            /// 100 and locked.
            /// </summary>
            Ignorar_Reducao,
            /// <summary>
            /// Index 1. Saved as Utilizar_Mesma_Aliquota_ICMS_Proprio, and no base value is
            /// written.
            /// </summary>
            Utilizar_Mesma_Reducao,
            /// <summary>
            /// Index 2. Saved as a specific base taken from the editable %Base field.
            /// </summary>
            Utilizar_Reducao_Diferente
        }

        #endregion

        /// <summary>
        /// Only the designer setup runs here. Handlers and data loading wait until Load.
        /// </summary>
        public frmMapa_Fiscal_Excecao_Aplicacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here rather than in the designer. This runs before Shown, so the
        /// combo lists and lookups are already filled when an existing rule is loaded.
        /// </summary>
        private void frmMapa_Fiscal_Excecao_Aplicacao_Load(object sender, EventArgs e)
        {
            // Save runs the validation in simpleButton_Salvar_Click before it persists anything.
            this.simpleButton_Salvar.Click += new EventHandler(this.simpleButton_Salvar_Click);
            this.simpleButton_Fechar.Click += new EventHandler(this.simpleButton_Fechar_Click);

            // Each checkbox switches its number field between enabled and disabled, and sets the
            // value to 0 in both directions.
            this.checkEdit_ICMS_Base.CheckedChanged += new EventHandler(this.checkEdit_ICMS_Base_CheckedChanged);
            this.checkEdit_ICMS_Aliquota.CheckedChanged += new EventHandler(this.checkEdit_ICMS_Aliquota_CheckedChanged);
            this.checkEdit_PIS_Aliquota.CheckedChanged += new EventHandler(this.checkEdit_PIS_Aliquota_CheckedChanged);
            this.checkEdit_COFINS_Aliquota.CheckedChanged += new EventHandler(this.checkEdit_COFINS_Aliquota_CheckedChanged);
            this.checkEdit_IPI_Aliquota.CheckedChanged += new EventHandler(this.checkEdit_IPI_Aliquota_CheckedChanged);
            this.checkEdit_IVA.CheckedChanged += new EventHandler(this.checkEdit_IVA_CheckedChanged);

            // The base radio is attached before radioGroup_ICMS_ST because the ST handler calls
            // the base handler directly when Sem_ST is chosen.
            this.radioGroup_ICMS_ST_Base.SelectedIndexChanged += new EventHandler(this.radioGroup_ICMS_ST_Base_SelectedIndexChanged);
            this.radioGroup_ICMS_ST.SelectedIndexChanged += new EventHandler(this.radioGroup_ICMS_ST_SelectedIndexChanged);

            // The CFOP fields are checked against the database when focus leaves them, not on
            // every keystroke.
            this.textEdit_CFOP_Dentro.LostFocus += this.textEdit_CFOP_Dentro_LostFocus;
            this.textEdit_CFOP_Fora.LostFocus += this.textEdit_CFOP_Fora_LostFocus;

            // Shown is raised after Load has finished, so by the time the rule is loaded
            // Inicializar_Componentes has filled every list.
            this.Shown += this.frmMapa_Fiscal_Excecao_Aplicacao_Shown;

            // Each Edit button opens the stored procedure behind the selected formula. It does
            // nothing while the lookup has no selection (EditValue null).
            this.simpleButton_Formula_Edit_DIFAL.Click += delegate { if (this.searchLookUpEdit_Formula_DIFAL.EditValue != null) this.Editar_Formula(this.searchLookUpEdit_Formula_DIFAL.EditValue.ToString()); };
            this.simpleButton_Formula_Edit_ST_IVA.Click += delegate { if (this.searchLookUpEdit_Formula_ST_IVA.EditValue != null) this.Editar_Formula(this.searchLookUpEdit_Formula_ST_IVA.EditValue.ToString()); };
            this.simpleButton_Formula_Edit_PIS.Click += delegate { if (this.searchLookUpEdit_Formula_PIS.EditValue != null) this.Editar_Formula(this.searchLookUpEdit_Formula_PIS.EditValue.ToString()); };
            this.simpleButton_Formula_Edit_COFINS.Click += delegate { if (this.searchLookUpEdit_Formula_COFINS.EditValue != null) this.Editar_Formula(this.searchLookUpEdit_Formula_COFINS.EditValue.ToString()); };
            this.simpleButton_Formula_Edit_IPI.Click += delegate { if (this.searchLookUpEdit_Formula_IPI.EditValue != null) this.Editar_Formula(this.searchLookUpEdit_Formula_IPI.EditValue.ToString()); };

            // Runs last, after every handler is attached, so any selection change it makes on a
            // radio group can already raise the attached handler.
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Looks up the procedure name of formula sID and opens it in the stored procedure editor.
        /// </summary>
        private void Editar_Formula(string sID)
        {
            // A new connection is opened for each call, built from the logged-in connection
            // string.
            ConexaoSqlClient clsBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);
            string sSQL = "";

            // Single quotes in the id are doubled so they stay inside the string literal. A null
            // id becomes an empty string.
            sSQL = "SELECT mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = '" + (sID ?? string.Empty).Replace("'", "''") + "'";

            // Reads the procedure name stored for the formula id. The lookups use mpfor_id as
            // their value, which is the id this receives.
            string sProcedure = clsBanco.Pegar_Campo(sSQL, null).ToString();

            // The connection is closed before the editor opens, so it is not held open while the
            // user edits the procedure.
            clsBanco.Fechar();

            // A new editor instance is created on each click and given the procedure name read
            // above.
            BriveVan.Componentes.CALTARIXStoredProcedure.CALTARIXStoredProcedure frmStoredProcedure = new BriveVan.Componentes.CALTARIXStoredProcedure.CALTARIXStoredProcedure();
            frmStoredProcedure.CALTARIX_Editar_Stored_Procedure(sProcedure);

            
        }

        /// <summary>
        /// Checking or unchecking always resets the rate to 0. Callers that load a saved rate must
        /// set Valor after calling this.
        /// </summary>
        private void checkEdit_IPI_Aliquota_CheckedChanged(object sender, EventArgs e)
        {
            // The same enable-and-zero pattern is used by the ICMS base, ICMS rate, PIS, COFINS
            // and IVA handlers.
            if (this.checkEdit_IPI_Aliquota.Checked)
            {
                this.evranoTextEditNumero_IPI_Aliquota.Enabled = true;
                this.evranoTextEditNumero_IPI_Aliquota.Valor = Convert.ToDecimal(0);
            }
            else
            {
                this.evranoTextEditNumero_IPI_Aliquota.Enabled = false;
                this.evranoTextEditNumero_IPI_Aliquota.Valor = Convert.ToDecimal(0);
            }
        }

        /// <summary>
        /// Key of the rule being edited. Shown uses it to decide whether to load, and Salvar always
        /// passes it as the ID of the object it saves.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Set by the caller before the form is shown. A blank value leaves the form at its
        /// defaults.
        /// </summary>
        public string ID { get { return myID; } set { myID = value; } }

        /// <summary>
        /// Loads the rule on Shown, after Load has filled the combos and lookups, so saved codes
        /// can be matched against the list items. With an empty or blank ID nothing is loaded and
        /// the form stays at its defaults.
        /// </summary>
        private void frmMapa_Fiscal_Excecao_Aplicacao_Shown(object sender, EventArgs e)
        {
            // A whitespace-only ID is treated like an empty one, so nothing is read from the
            // database.
            if (!string.IsNullOrWhiteSpace(this.myID))
            {
                // A new business object is built for this load and released at the end of this
                // method.
                BriveVan.Objetos.clsExcecao_Fiscal clsExcecao_Fiscal = new BriveVan.Objetos.clsExcecao_Fiscal(Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
                clsExcecao_Fiscal.ID = this.myID;
                // When Carregar returns false, all the field mapping below is skipped and the
                // controls keep the defaults set by Inicializar_Componentes.
                if (clsExcecao_Fiscal.Carregar())
                {
                    // Name and history are copied as stored, with no trimming on load.
                    this.textEdit_Nome.Text = clsExcecao_Fiscal.Nome;
                    this.memoEdit_Historico.Text = clsExcecao_Fiscal.Historico;
                    // A null origin means "no code", which maps to the empty item at index 0.
                    if (clsExcecao_Fiscal.CST_ICMS_Origem != null)
                    {
                        // The loop starts at 1 because item 0 is the empty "no value" entry added
                        // in Inicializar_Componentes. Items read "code - description", so the
                        // first character is compared to the origin code. If nothing matches, the
                        // selection stays at the default.
                        for (int i = 1; i <= this.comboBoxEdit_CST_Origem.Properties.Items.Count - 1; i++)
                        {
                            // Example: a stored origin "2" matches the item "2 - description",
                            // because Substring(0, 1) of that text is "2".
                            if (clsExcecao_Fiscal.CST_ICMS_Origem.ID == this.comboBoxEdit_CST_Origem.Properties.Items[i].ToString().Substring(0, 1))
                            {
                                this.comboBoxEdit_CST_Origem.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Resets to the empty item even though Inicializar_Componentes already
                        // selected it, so the result does not depend on the earlier state.
                        this.comboBoxEdit_CST_Origem.SelectedIndex = 0;
                    }
                    if (clsExcecao_Fiscal.CST_ICMS != null)
                    {
                        for (int i = 1; i <= this.comboBoxEdit_CST_ICMS.Properties.Items.Count - 1; i++)
                        {
                            // CST ICMS codes occupy the first two characters of the item text.
                            if (clsExcecao_Fiscal.CST_ICMS.ID == this.comboBoxEdit_CST_ICMS.Properties.Items[i].ToString().Substring(0, 2))
                            {
                                // Example: stored CST "10" matches "10 - description", since the
                                // first two characters are compared.
                                this.comboBoxEdit_CST_ICMS.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No stored CST ICMS selects the empty item.
                        this.comboBoxEdit_CST_ICMS.SelectedIndex = 0;
                    }
                    if (clsExcecao_Fiscal.CSOSN != null)
                    {
                        for (int i = 1; i <= this.comboBoxEdit_CSOSN.Properties.Items.Count - 1; i++)
                        {
                            // CSOSN codes occupy the first three characters of the item text.
                            if (clsExcecao_Fiscal.CSOSN.ID == this.comboBoxEdit_CSOSN.Properties.Items[i].ToString().Substring(0, 3))
                            {
                                // Example: stored CSOSN "101" matches "101 - description" on its
                                // first three characters.
                                this.comboBoxEdit_CSOSN.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No stored CSOSN selects the empty item.
                        this.comboBoxEdit_CSOSN.SelectedIndex = 0;
                    }
                    if (clsExcecao_Fiscal.Forcar_ICMS_BC_Aliquota)
                    {
                        this.checkEdit_ICMS_Base.Checked = true;
                        // The handler is called explicitly because setting Checked to its current
                        // value raises no event. It must run before Valor is assigned, since it
                        // resets the field to 0.
                        this.checkEdit_ICMS_Base_CheckedChanged(null, null);
                        this.evranoTextEditNumero_ICMS_Base.Valor = clsExcecao_Fiscal.ICMS_BC_Aliquota;
                    }
                    else
                    {
                        this.checkEdit_ICMS_Base.Checked = false;
                        // The handler is called for the same reason: it disables and zeroes the
                        // field even when Checked did not change.
                        this.checkEdit_ICMS_Base_CheckedChanged(null, null);
                    }
                    if (clsExcecao_Fiscal.Forcar_ICMS_Aliquota)
                    {
                        // The same pattern as the base: set the checkbox, run the handler to
                        // enable and zero the field, then write the stored rate.
                        this.checkEdit_ICMS_Aliquota.Checked = true;
                        // As with the base, the handler runs first and resets the field, and the
                        // saved rate is applied after it.
                        this.checkEdit_ICMS_Aliquota_CheckedChanged(null, null);
                        this.evranoTextEditNumero_ICMS_Aliquota.Valor = clsExcecao_Fiscal.ICMS_Aliquota;
                    }
                    else
                    {
                        // With the flag off the field ends disabled and at 0, and any stored rate
                        // is not shown.
                        this.checkEdit_ICMS_Aliquota.Checked = false;
                        this.checkEdit_ICMS_Aliquota_CheckedChanged(null, null);
                    }
                    if (clsExcecao_Fiscal.CFOP_Dentro_UF != null)
                    {
                        // The description is enabled only when a CFOP is present, matching what
                        // the LostFocus handler does.
                        this.textEdit_CFOP_Dentro.Text = clsExcecao_Fiscal.CFOP_Dentro_UF.ID;
                        this.textEdit_Natureza_Dentro.Text = clsExcecao_Fiscal.Natureza_Operacao_Dentro_UF;
                        this.textEdit_Natureza_Dentro.Enabled = true;
                    }
                    else
                    {
                        // Without a stored CFOP the code is cleared and the description is
                        // disabled. Its text is not cleared here.
                        this.textEdit_CFOP_Dentro.Text = string.Empty;
                        this.textEdit_Natureza_Dentro.Enabled = false;
                    }
                    if (clsExcecao_Fiscal.CFOP_Fora_UF != null)
                    {
                        // The same handling as the in-state CFOP, applied to the out-of-state
                        // pair.
                        this.textEdit_CFOP_Fora.Text = clsExcecao_Fiscal.CFOP_Fora_UF.ID;
                        this.textEdit_Natureza_Fora.Text = clsExcecao_Fiscal.Natureza_Operacao_Fora_UF;
                        this.textEdit_Natureza_Fora.Enabled = true;
                    }
                    else
                    {
                        // A missing out-of-state CFOP clears the code and disables its
                        // description.
                        this.textEdit_CFOP_Fora.Text = string.Empty;
                        this.textEdit_Natureza_Fora.Enabled = false;
                    }

                    if (clsExcecao_Fiscal.CST_PIS != null)
                    {
                        // PIS, COFINS and IPI codes are matched on the first two characters,
                        // skipping the empty item 0.
                        for (int i = 1; i <= this.comboBoxEdit_CST_PIS.Properties.Items.Count - 1; i++)
                        {
                            if (clsExcecao_Fiscal.CST_PIS.ID == this.comboBoxEdit_CST_PIS.Properties.Items[i].ToString().Substring(0, 2))
                            {
                                // Example: stored CST PIS "01" selects the item whose text starts
                                // with "01".
                                this.comboBoxEdit_CST_PIS.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No stored CST PIS selects the empty item.
                        this.comboBoxEdit_CST_PIS.SelectedIndex = 0;
                    }
                    if (clsExcecao_Fiscal.CST_COFINS != null)
                    {
                        for (int i = 1; i <= this.comboBoxEdit_CST_COFINS.Properties.Items.Count - 1; i++)
                        {
                            // The COFINS codes use the same two-character prefix matching as PIS.
                            if (clsExcecao_Fiscal.CST_COFINS.ID == this.comboBoxEdit_CST_COFINS.Properties.Items[i].ToString().Substring(0, 2))
                            {
                                this.comboBoxEdit_CST_COFINS.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No stored CST COFINS selects the empty item.
                        this.comboBoxEdit_CST_COFINS.SelectedIndex = 0;
                    }
                    if (clsExcecao_Fiscal.CST_IPI != null)
                    {
                        for (int i = 1; i <= this.comboBoxEdit_CST_IPI.Properties.Items.Count - 1; i++)
                        {
                            // The IPI codes use the same two-character prefix matching.
                            if (clsExcecao_Fiscal.CST_IPI.ID == this.comboBoxEdit_CST_IPI.Properties.Items[i].ToString().Substring(0, 2))
                            {
                                this.comboBoxEdit_CST_IPI.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No stored CST IPI selects the empty item.
                        this.comboBoxEdit_CST_IPI.SelectedIndex = 0;
                    }
                    if (clsExcecao_Fiscal.Forcar_PIS_Aliquota)
                    {
                        this.checkEdit_PIS_Aliquota.Checked = true;
                        // The handler runs before the stored rate is applied, because it zeroes
                        // the field.
                        this.checkEdit_PIS_Aliquota_CheckedChanged(null, null);
                        this.evranoTextEditNumero_PIS_Aliquota.Valor = clsExcecao_Fiscal.PIS_Aliquota;
                    }
                    else
                    {
                        // With the flag off, the handler leaves the PIS field disabled at 0.
                        this.checkEdit_PIS_Aliquota.Checked = false;
                        this.checkEdit_PIS_Aliquota_CheckedChanged(null, null);
                    }
                    // The same order as PIS applies: checkbox, then handler, then stored rate.
                    if (clsExcecao_Fiscal.Forcar_COFINS_Aliquota)
                    {
                        this.checkEdit_COFINS_Aliquota.Checked = true;
                        this.checkEdit_COFINS_Aliquota_CheckedChanged(null, null);
                        this.evranoTextEditNumero_COFINS_Aliquota.Valor = clsExcecao_Fiscal.COFINS_Aliquota;
                    }
                    else
                    {
                        this.checkEdit_COFINS_Aliquota.Checked = false;
                        this.checkEdit_COFINS_Aliquota_CheckedChanged(null, null);
                    }
                    // The same order applies to IPI.
                    if (clsExcecao_Fiscal.Forcar_IPI_Aliquota)
                    {
                        this.checkEdit_IPI_Aliquota.Checked = true;
                        this.checkEdit_IPI_Aliquota_CheckedChanged(null, null);
                        this.evranoTextEditNumero_IPI_Aliquota.Valor = clsExcecao_Fiscal.IPI_Aliquota;
                    }
                    else
                    {
                        this.checkEdit_IPI_Aliquota.Checked = false;
                        this.checkEdit_IPI_Aliquota_CheckedChanged(null, null);
                    }
                    // Each stored mode is mapped to its radio index. The radio handler runs next
                    // and may clear or disable checkEdit_Ignorar_IVA_Ajustado, so the checkbox is
                    // set only after the handler.
                    if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar)
                    {
                        // Sem_ST makes the handler reset the base option to "same reduction". A
                        // stored base type applied further down can then replace it.
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Sem_ST;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado)
                    {
                        // The checkbox is cleared after the handler, which has enabled it for this
                        // option. That records adjusted IVA.
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_IVA;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo)
                    {
                        // Com_ST_IVA and Com_ST_IVA_pegandoIVAAjustado share one radio option. The
                        // checkbox tells them apart, and Salvar maps them back the same way.
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_IVA;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        // Checked means fixed IVA, and Salvar turns Com_ST_IVA with the box
                        // checked back into ICMS_ST_Aplicar_IVA_Fixo.
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = true;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota)
                    {
                        // For this option the handler itself clears and disables the checkbox, so
                        // the assignment below leaves it unchanged.
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_DIferencial;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1)
                    {
                        // For Alt_1 to Alt_4 the handler does not touch the checkbox, so the
                        // explicit false here sets its state.
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_1;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2)
                    {
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_2;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3)
                    {
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_3;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4)
                    {
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_4;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica)
                    {
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_Diferencial_Aliquota_Especifica;
                        // The rate is set before the handler; the radio handler only changes
                        // Enabled here and does not reset the value.
                        this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Valor = clsExcecao_Fiscal.DIFAL_Aliquota_Especifica;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula)
                    {
                        // Unlike the other branches, this one does not assign the checkbox.
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_Formula_DIFAL;
                        // The formula id is put in the lookup before the handler enables it.
                        this.searchLookUpEdit_Formula_DIFAL.EditValue = clsExcecao_Fiscal.Mapa_Fiscal_Formula_DIFAL.ID;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO)
                    {
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_Formula_ST;
                        // As with DIFAL, the formula id is assigned while the lookup is still
                        // disabled, and the handler enables it right after.
                        this.searchLookUpEdit_Formula_ST_IVA.EditValue = clsExcecao_Fiscal.Mapa_Fiscal_Formula_ST_IVA.ID;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        // Unchecked records the mode that adjusts the IVA outside the state.
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                    }
                    else if (clsExcecao_Fiscal.Modalidade_ICMS_ST == BriveVan.Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO)
                    {
                        // Like the plain IVA pair, both formula ST modes share one radio option
                        // and differ only by the checkbox.
                        this.radioGroup_ICMS_ST.SelectedIndex = (int)eICMS_ST.Com_ST_Formula_ST;
                        // The same formula lookup holds the id for both formula ST modes.
                        this.searchLookUpEdit_Formula_ST_IVA.EditValue = clsExcecao_Fiscal.Mapa_Fiscal_Formula_ST_IVA.ID;
                        this.radioGroup_ICMS_ST_SelectedIndexChanged(null, null);
                        // Checked records the mode that keeps the IVA unadjusted outside the
                        // state.
                        this.checkEdit_Ignorar_IVA_Ajustado.Checked = true;
                    }

                    if (clsExcecao_Fiscal.Forcar_IVA)
                    {
                        this.checkEdit_IVA.Checked = true;
                        // The handler zeroes the IVA field, so the stored IVA is applied
                        // afterwards.
                        this.checkEdit_IVA_CheckedChanged(null, null);
                        this.evranoTextEditNumero_IVA.Valor = clsExcecao_Fiscal.IVA;
                    }
                    else
                    {
                        // With IVA not forced, the handler leaves the field disabled at 0.
                        this.checkEdit_IVA.Checked = false;
                        this.checkEdit_IVA_CheckedChanged(null, null);
                    }
                    // Runs after the ICMS-ST mode: choosing Sem_ST above forces the base option to
                    // "same reduction", and a stored type here overrides that.
                    if (clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino_Tipo == BriveVan.Objetos.clsExcecao_Fiscal.eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio)
                    {
                        // Selecting "same reduction" with its handler sets the %Base field to 0
                        // and disables it. No stored base value is read for this type.
                        this.radioGroup_ICMS_ST_Base.SelectedIndex = (int)eICMS_ST_Reducao.Utilizar_Mesma_Reducao;
                        this.radioGroup_ICMS_ST_Base_SelectedIndexChanged(null, null);
                    }
                    else if (clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino_Tipo == BriveVan.Objetos.clsExcecao_Fiscal.eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica)
                    {
                        // Verifica se foi um valor forçado a 100%
                        if (clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino == 100m)
                        {
                            // Both "ignore reduction" and "different reduction" are stored as
                            // Alterado. A stored base of exactly 100 is read back as "ignore", any
                            // other value as "different".
                            this.radioGroup_ICMS_ST_Base.SelectedIndex = (int)eICMS_ST_Reducao.Ignorar_Reducao;
                        }
                        else
                        {
                            // Example: a stored 85 selects "different reduction", whose handler
                            // enables the field and zeroes it, and the stored 85 is written right
                            // after. A user who types 100 under "different" gets "ignore" back the
                            // next time the rule loads.
                            this.radioGroup_ICMS_ST_Base.SelectedIndex = (int)eICMS_ST_Reducao.Utilizar_Reducao_Diferente;
                        }
                        this.radioGroup_ICMS_ST_Base_SelectedIndexChanged(null, null);
                        // The handler sets the field to 100 or 0, so the stored base is written
                        // after it.
                        this.evranoTextEditNumero_ICMS_ST_Base.Valor = clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino;
                    }
                }

                // The PIS, COFINS and IPI formulas are applied whenever an ID is set, even when
                // Carregar fails.
                if (clsExcecao_Fiscal.Mapa_Fiscal_Formula_IPI != null)
                    this.searchLookUpEdit_Formula_IPI.EditValue = clsExcecao_Fiscal.Mapa_Fiscal_Formula_IPI.ID;
                else
                    this.searchLookUpEdit_Formula_IPI.EditValue = null;

                // A null PIS formula clears the lookup, which then shows its NullText.
                if (clsExcecao_Fiscal.Mapa_Fiscal_Formula_PIS != null)
                    this.searchLookUpEdit_Formula_PIS.EditValue = clsExcecao_Fiscal.Mapa_Fiscal_Formula_PIS.ID;
                else
                    this.searchLookUpEdit_Formula_PIS.EditValue = null;

                // A null COFINS formula clears its lookup in the same way.
                if (clsExcecao_Fiscal.Mapa_Fiscal_Formula_COFINS != null)
                    this.searchLookUpEdit_Formula_COFINS.EditValue = clsExcecao_Fiscal.Mapa_Fiscal_Formula_COFINS.ID;
                else
                    this.searchLookUpEdit_Formula_COFINS.EditValue = null;

                // cBenef is copied as stored, and Salvar trims it when saving.
                this.textEdit_cBenef.Text = clsExcecao_Fiscal.cBenef;
                // Drops the reference to the loaded object. Nothing from it is kept on the form.
                clsExcecao_Fiscal = null;
            }
        }

        /// <summary>
        /// Validates the out-of-state CFOP when the field loses focus. A known code enables its
        /// description and fills it only when empty, so typed text is kept. An unknown code shows a
        /// warning and leaves the fields as they are. A blank code clears and disables the
        /// description.
        /// </summary>
        private void textEdit_CFOP_Fora_LostFocus(object sender, EventArgs e)
        {
            // Whitespace alone counts as blank and takes the clearing branch.
            if (!string.IsNullOrWhiteSpace(this.textEdit_CFOP_Fora.Text))
            {
                // Each focus loss with text triggers a new database lookup, even if the code has
                // not changed.
                BriveVan.Objetos.clsCFOP clsCFOP = new BriveVan.Objetos.clsCFOP(Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
                // The typed text is used as the key exactly as entered, without trimming.
                clsCFOP.ID = this.textEdit_CFOP_Fora.Text;
                // Carregar returning true is taken to mean the CFOP exists.
                if (clsCFOP.Carregar())
                {
                    this.textEdit_Natureza_Fora.Enabled = true;
                    // Only an empty description is filled, so leaving the field again keeps
                    // whatever the user typed or loaded.
                    if (string.IsNullOrWhiteSpace(this.textEdit_Natureza_Fora.Text))
                        this.textEdit_Natureza_Fora.Text = clsCFOP.Descricao;
                }
                else
                {
                    // An unknown code is warned about but kept in the field, and Salvar would
                    // still save it. The description's enabled state is left unchanged.
                    Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal_Excecao_Aplicacao___CFOPNaoEncontrado);
                }

                clsCFOP = null;
            }
            else
            {
                // Clearing the code also discards the description text, which Salvar would store
                // as empty anyway.
                this.textEdit_Natureza_Fora.Text = string.Empty;
                this.textEdit_Natureza_Fora.Enabled = false;
            }
        }

        /// <summary>
        /// Same rules as the out-of-state field, applied to the in-state CFOP.
        /// </summary>
        private void textEdit_CFOP_Dentro_LostFocus(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.textEdit_CFOP_Dentro.Text))
            {
                // A new lookup object is created for each check.
                BriveVan.Objetos.clsCFOP clsCFOP = new BriveVan.Objetos.clsCFOP(Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
                clsCFOP.ID = this.textEdit_CFOP_Dentro.Text;
                if (clsCFOP.Carregar())
                {
                    // A known code enables the description even if it was disabled by an earlier
                    // blank code.
                    this.textEdit_Natureza_Dentro.Enabled = true;
                    if (string.IsNullOrWhiteSpace(this.textEdit_Natureza_Dentro.Text))
                        this.textEdit_Natureza_Dentro.Text = clsCFOP.Descricao;
                }
                else
                {
                    // The same warning text is shown for both CFOP fields.
                    Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal_Excecao_Aplicacao___CFOPNaoEncontrado);
                }

                clsCFOP = null;
            }
            else
            {
                // A blank in-state CFOP clears and locks its description, which matches the null
                // case on load.
                this.textEdit_Natureza_Dentro.Text = string.Empty;
                this.textEdit_Natureza_Dentro.Enabled = false;
            }
        }

        /// <summary>
        /// Every optional input is disabled first, and only the one that belongs to the selected
        /// mode is re-enabled. The ignore-adjusted-IVA checkbox is cleared for the modes that
        /// cannot use it.
        /// </summary>
        private void radioGroup_ICMS_ST_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three mode-specific inputs are disabled at the start of every call, so switching
            // modes never leaves a stale input enabled. Their values are kept.
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Enabled = false;
            this.searchLookUpEdit_Formula_DIFAL.Enabled = false;
            this.searchLookUpEdit_Formula_ST_IVA.Enabled = false;
            // Example: switching from Com_ST_Formula_DIFAL (8) to Sem_ST (0) disables the DIFAL
            // lookup at the top, and this branch then resets the checkbox and the base option.
            if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Sem_ST)
            {
                this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                this.checkEdit_Ignorar_IVA_Ajustado.Enabled = false;
                // With no ST there is no ST base to reduce, so the base option is reset to "same
                // reduction" and its handler is run to update the field.
                this.radioGroup_ICMS_ST_Base.SelectedIndex = (int)eICMS_ST_Reducao.Utilizar_Mesma_Reducao;
                // The incoming sender and e are passed on, which is null when the load code calls
                // this handler directly.
                this.radioGroup_ICMS_ST_Base_SelectedIndexChanged(sender, e);
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_IVA)
            {
                // The checkbox is enabled but keeps its current state, so the load code sets it
                // after calling this handler.
                this.checkEdit_Ignorar_IVA_Ajustado.Enabled = true;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_DIferencial)
            {
                // Plain differential has no IVA to adjust, so the checkbox is cleared as well as
                // locked.
                this.checkEdit_Ignorar_IVA_Ajustado.Checked = false;
                this.checkEdit_Ignorar_IVA_Ajustado.Enabled = false;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Diferencial_Aliquota_Especifica)
            {
                // Enabling does not reset the value, so a rate written before this call survives.
                this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Enabled = true;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Formula_DIFAL)
            {
                // Only the DIFAL formula lookup is enabled here, and the checkbox state is not
                // touched.
                this.searchLookUpEdit_Formula_DIFAL.Enabled = true;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Formula_ST)
            {
                // Formula ST uses the checkbox the same way Com_ST_IVA does, to pick between its
                // two stored modes.
                this.searchLookUpEdit_Formula_ST_IVA.Enabled = true;
                this.checkEdit_Ignorar_IVA_Ajustado.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the %Base field for each option. Ignore is fixed at 100 and disabled, same
        /// reduction is 0 and disabled, and different reduction is 0 and editable. Each change
        /// overwrites any typed value.
        /// </summary>
        private void radioGroup_ICMS_ST_Base_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Ignorar redução (Base=100%)
            if (this.radioGroup_ICMS_ST_Base.SelectedIndex == (int)eICMS_ST_Reducao.Ignorar_Reducao)
            {
                // Salvar writes 100m for this option directly, so the field value only shows the
                // user what will be stored.
                this.evranoTextEditNumero_ICMS_ST_Base.Valor = 100m;
                this.evranoTextEditNumero_ICMS_ST_Base.Enabled = false;
            }
            //Igual ao ICMS Normal
            else if (this.radioGroup_ICMS_ST_Base.SelectedIndex == (int)eICMS_ST_Reducao.Utilizar_Mesma_Reducao)
            {
                // Salvar does not store any base value for "same reduction", so this 0 only clears
                // the display.
                this.evranoTextEditNumero_ICMS_ST_Base.Valor = Convert.ToDecimal(0);
                this.evranoTextEditNumero_ICMS_ST_Base.Enabled = false;
            }
            // Diferente do ICMS Normal
            else if (this.radioGroup_ICMS_ST_Base.SelectedIndex == (int)eICMS_ST_Reducao.Utilizar_Reducao_Diferente)
            {
                // The user must type the base here. Salvar stores whatever the field holds,
                // including 0.
                this.evranoTextEditNumero_ICMS_ST_Base.Valor = Convert.ToDecimal(0);
                this.evranoTextEditNumero_ICMS_ST_Base.Enabled = true;
            }
        }

        /// <summary>
        /// Both branches reset the IVA to 0, so toggling the checkbox always discards the previous
        /// value.
        /// </summary>
        private void checkEdit_IVA_CheckedChanged(object sender, EventArgs e)
        {
            // Any IVA typed before is lost when the box is unchecked and checked again, since both
            // branches write 0.
            if (this.checkEdit_IVA.Checked)
            {
                this.evranoTextEditNumero_IVA.Enabled = true;
                this.evranoTextEditNumero_IVA.Valor = Convert.ToDecimal(0);
            }
            else
            {
                this.evranoTextEditNumero_IVA.Enabled = false;
                this.evranoTextEditNumero_IVA.Valor = Convert.ToDecimal(0);
            }
        }

        /// <summary>
        /// The same enable-and-zero pattern as the other checkbox handlers, for COFINS.
        /// </summary>
        private void checkEdit_COFINS_Aliquota_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_COFINS_Aliquota.Checked)
            {
                this.evranoTextEditNumero_COFINS_Aliquota.Enabled = true;
                this.evranoTextEditNumero_COFINS_Aliquota.Valor = Convert.ToDecimal(0);
            }
            else
            {
                this.evranoTextEditNumero_COFINS_Aliquota.Enabled = false;
                this.evranoTextEditNumero_COFINS_Aliquota.Valor = Convert.ToDecimal(0);
            }
        }

        /// <summary>
        /// The same pattern for PIS. Load calls it before writing the saved PIS rate.
        /// </summary>
        private void checkEdit_PIS_Aliquota_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_PIS_Aliquota.Checked)
            {
                this.evranoTextEditNumero_PIS_Aliquota.Enabled = true;
                this.evranoTextEditNumero_PIS_Aliquota.Valor = Convert.ToDecimal(0);
            }
            else
            {
                this.evranoTextEditNumero_PIS_Aliquota.Enabled = false;
                this.evranoTextEditNumero_PIS_Aliquota.Valor = Convert.ToDecimal(0);
            }
        }

        /// <summary>
        /// The same pattern for the ICMS rate, which Load also calls before writing the saved
        /// value.
        /// </summary>
        private void checkEdit_ICMS_Aliquota_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_ICMS_Aliquota.Checked)
            {
                this.evranoTextEditNumero_ICMS_Aliquota.Enabled = true;
                this.evranoTextEditNumero_ICMS_Aliquota.Valor = Convert.ToDecimal(0);
            }
            else
            {
                this.evranoTextEditNumero_ICMS_Aliquota.Enabled = false;
                this.evranoTextEditNumero_ICMS_Aliquota.Valor = Convert.ToDecimal(0); 
            }
        }

        /// <summary>
        /// Both branches reset the base to 0, so any loaded value must be assigned after this runs.
        /// </summary>
        private void checkEdit_ICMS_Base_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables the base field at 0, and the user must type the forced base
            // afterwards.
            if (this.checkEdit_ICMS_Base.Checked)
            {
                this.evranoTextEditNumero_ICMS_Base.Enabled = true;
                this.evranoTextEditNumero_ICMS_Base.Valor = Convert.ToDecimal(0);
            }
            else
            {
                this.evranoTextEditNumero_ICMS_Base.Enabled = false;
                this.evranoTextEditNumero_ICMS_Base.Valor = Convert.ToDecimal(0);
            }            
        }

        /// <summary>
        /// Blocks saving when the chosen mode needs an input that is missing. The specific DIFAL
        /// rate must be greater than 0, and a formula mode needs a formula selected. Only a
        /// successful save closes the dialog with OK.
        /// </summary>
        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // Example: a rate of 0 or -1 is rejected, while 0.01 passes. The check applies only
            // when the specific-rate mode is selected.
            if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Diferencial_Aliquota_Especifica && this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Valor <= Convert.ToDecimal(0))
            {
                // The warning is shown and the form stays open, so nothing is saved.
                Mensagem.Exibir_Aviso("Você selecionou a opção de DIFAL com alíquota específica mas não informou um percentual válido.");
            }
            else if ((this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Formula_DIFAL && this.searchLookUpEdit_Formula_DIFAL.EditValue == null)
                || (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Formula_ST && this.searchLookUpEdit_Formula_ST_IVA.EditValue == null))
            {
                // Only the lookup for the selected formula mode is checked, and the other formula
                // lookups may stay empty.
                Mensagem.Exibir_Aviso("Você selecionou a opção de FÓRMULA mas não selecionou nenhuma.");
            }
            else
            {
                // If Salvar throws, the two lines below do not run and the form stays open.
                this.Salvar();

                // OK is set only after the save call returns, so callers can use it to refresh
                // their data.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Builds the rule from the controls and saves it under myID. Combos at index 0 and blank
        /// CFOPs are saved as null. Each "Forcar_" flag follows its checkbox, and the rate is
        /// written only when the box is checked.
        /// </summary>
        private void Salvar()
        {
            // A new object is built from scratch each time. Fields that are not assigned below
            // keep whatever default clsExcecao_Fiscal gives them.
            BriveVan.Objetos.clsExcecao_Fiscal clsExcecao_Fiscal = new BriveVan.Objetos.clsExcecao_Fiscal(Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
            clsExcecao_Fiscal.ID = this.myID;

            // Index 0 is the empty item, so only a real code selection produces an origin object.
            if (this.comboBoxEdit_CST_Origem.SelectedIndex > 0)
            {
                // Only the ID is set on the code object. Its description is not needed for saving.
                BriveVan.Objetos.clsCST_ICMS_Origem clsCST_ICMS_Origem = new BriveVan.Objetos.clsCST_ICMS_Origem(null);
                // The code is the prefix of the "code - description" text: 1 character for origin,
                // 2 for CST ICMS, PIS, COFINS and IPI, and 3 for CSOSN. These widths must match
                // the matching done when the form is shown.
                clsCST_ICMS_Origem.ID = this.comboBoxEdit_CST_Origem.Text.Substring(0, 1).ToString();
                clsExcecao_Fiscal.CST_ICMS_Origem = clsCST_ICMS_Origem;
            }
            else
            {
                clsExcecao_Fiscal.CST_ICMS_Origem = null;
            }
            if (this.comboBoxEdit_CST_ICMS.SelectedIndex > 0)
            {
                BriveVan.Objetos.clsCST_ICMS clsCST_ICMS = new BriveVan.Objetos.clsCST_ICMS(null);
                // Example: the text "10 - description" gives the ID "10".
                clsCST_ICMS.ID = this.comboBoxEdit_CST_ICMS.Text.Substring(0, 2).ToString();
                clsExcecao_Fiscal.CST_ICMS = clsCST_ICMS;
            }
            else
            {
                clsExcecao_Fiscal.CST_ICMS = null;
            }
            if (this.comboBoxEdit_CSOSN.SelectedIndex > 0)
            {
                BriveVan.Objetos.clsCSOSN clsCSOSN = new BriveVan.Objetos.clsCSOSN(null);
                // Example: "101 - description" gives "101". The three-character width matches the
                // check used on load.
                clsCSOSN.ID = this.comboBoxEdit_CSOSN.Text.Substring(0, 3).ToString();
                clsExcecao_Fiscal.CSOSN = clsCSOSN;
            }
            else
            {
                clsExcecao_Fiscal.CSOSN = null;
            }
            // When the box is unchecked only the flag is cleared, and ICMS_BC_Aliquota is not
            // assigned.
            if (this.checkEdit_ICMS_Base.Checked)
            {
                clsExcecao_Fiscal.Forcar_ICMS_BC_Aliquota = true;
                // The field value is read as displayed. Because of the handler, an untouched
                // checked field saves 0.
                clsExcecao_Fiscal.ICMS_BC_Aliquota = Convert.ToDecimal(this.evranoTextEditNumero_ICMS_Base.Valor);
            }
            else
            {
                clsExcecao_Fiscal.Forcar_ICMS_BC_Aliquota = false;
            }
            if (this.checkEdit_ICMS_Aliquota.Checked)
            {
                clsExcecao_Fiscal.Forcar_ICMS_Aliquota = true;
                // Same rule as the base: the rate is written only together with a true flag.
                clsExcecao_Fiscal.ICMS_Aliquota = Convert.ToDecimal(this.evranoTextEditNumero_ICMS_Aliquota.Valor);
            }
            else
            {
                clsExcecao_Fiscal.Forcar_ICMS_Aliquota = false;
            }
            if (this.checkEdit_IVA.Checked)
            {
                clsExcecao_Fiscal.Forcar_IVA = true;
                // The IVA is written only when forced, and the flag alone records "not forced"
                // otherwise.
                clsExcecao_Fiscal.IVA = Convert.ToDecimal(this.evranoTextEditNumero_IVA.Valor);
            }
            else
            {
                clsExcecao_Fiscal.Forcar_IVA = false;
            }
            if (this.checkEdit_PIS_Aliquota.Checked)
            {
                clsExcecao_Fiscal.Forcar_PIS_Aliquota = true;
                // PIS, COFINS and IPI follow the same flag-and-rate pairing.
                clsExcecao_Fiscal.PIS_Aliquota = Convert.ToDecimal(this.evranoTextEditNumero_PIS_Aliquota.Valor);
            }
            else
            {
                clsExcecao_Fiscal.Forcar_PIS_Aliquota = false;
            }
            if (this.checkEdit_COFINS_Aliquota.Checked)
            {
                clsExcecao_Fiscal.Forcar_COFINS_Aliquota = true;
                clsExcecao_Fiscal.COFINS_Aliquota = Convert.ToDecimal(this.evranoTextEditNumero_COFINS_Aliquota.Valor);
            }
            else
            {
                clsExcecao_Fiscal.Forcar_COFINS_Aliquota = false;
            }
            if (this.checkEdit_IPI_Aliquota.Checked)
            {
                clsExcecao_Fiscal.Forcar_IPI_Aliquota = true;
                clsExcecao_Fiscal.IPI_Aliquota = Convert.ToDecimal(this.evranoTextEditNumero_IPI_Aliquota.Valor);
            }
            else
            {
                clsExcecao_Fiscal.Forcar_IPI_Aliquota = false;
            }
            // The code is saved as typed. Whether it exists was only checked, with a warning, when
            // the field lost focus.
            if (!string.IsNullOrWhiteSpace(this.textEdit_CFOP_Dentro.Text))
            {
                BriveVan.Objetos.clsCFOP clsCFOP_Dentro = new BriveVan.Objetos.clsCFOP(null);
                // A bare CFOP object carries just the ID to the rule.
                clsCFOP_Dentro.ID = this.textEdit_CFOP_Dentro.Text;
                clsExcecao_Fiscal.CFOP_Dentro_UF = clsCFOP_Dentro;
                // The description is saved even if it is disabled, for example after an unknown
                // code.
                clsExcecao_Fiscal.Natureza_Operacao_Dentro_UF = this.textEdit_Natureza_Dentro.Text;
            }
            else
            {
                clsExcecao_Fiscal.CFOP_Dentro_UF = null;
                // Without a CFOP the description is stored as empty, whatever the disabled field
                // shows.
                clsExcecao_Fiscal.Natureza_Operacao_Dentro_UF = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(this.textEdit_CFOP_Fora.Text))
            {
                BriveVan.Objetos.clsCFOP clsCFOP_Fora = new BriveVan.Objetos.clsCFOP(null);
                clsCFOP_Fora.ID = this.textEdit_CFOP_Fora.Text;
                // The out-of-state pair is saved with the same rules.
                clsExcecao_Fiscal.CFOP_Fora_UF = clsCFOP_Fora;
                clsExcecao_Fiscal.Natureza_Operacao_Fora_UF = this.textEdit_Natureza_Fora.Text;
            }
            else
            {
                clsExcecao_Fiscal.CFOP_Fora_UF = null;
                // A blank out-of-state CFOP also empties its description.
                clsExcecao_Fiscal.Natureza_Operacao_Fora_UF = string.Empty;
            }
            if (this.comboBoxEdit_CST_PIS.SelectedIndex > 0)
            {
                BriveVan.Objetos.clsCST_PIS clsCST_PIS = new BriveVan.Objetos.clsCST_PIS(null);
                // Example: "01 - description" yields "01".
                clsCST_PIS.ID = this.comboBoxEdit_CST_PIS.Text.Substring(0, 2).ToString();
                clsExcecao_Fiscal.CST_PIS = clsCST_PIS;
            }
            else
            {
                clsExcecao_Fiscal.CST_PIS = null;
            }
            if (this.comboBoxEdit_CST_COFINS.SelectedIndex > 0)
            {
                BriveVan.Objetos.clsCST_COFINS clsCST_COFINS = new BriveVan.Objetos.clsCST_COFINS(null);
                // The COFINS code uses the same two-character prefix.
                clsCST_COFINS.ID = this.comboBoxEdit_CST_COFINS.Text.Substring(0, 2).ToString();
                clsExcecao_Fiscal.CST_COFINS = clsCST_COFINS;
            }
            else
            {
                clsExcecao_Fiscal.CST_COFINS = null;
            }
            if (this.comboBoxEdit_CST_IPI.SelectedIndex > 0)
            {
                BriveVan.Objetos.clsCST_IPI clsCST_IPI = new BriveVan.Objetos.clsCST_IPI(null);
                // The IPI code uses the same two-character prefix.
                clsCST_IPI.ID = this.comboBoxEdit_CST_IPI.Text.Substring(0, 2).ToString();
                clsExcecao_Fiscal.CST_IPI = clsCST_IPI;
            }
            else
            {
                clsExcecao_Fiscal.CST_IPI = null;
            }
            // The radio index is turned back into the stored mode. This is the reverse of the
            // mapping in Shown, and the two must stay in step.
            if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Sem_ST)
            {
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_IVA)
            {
                // This is the inverse of the load mapping: the shared radio option is split into
                // two stored modes by the checkbox.
                if (!this.checkEdit_Ignorar_IVA_Ajustado.Checked)
                    clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado;
                else
                    clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_DIferencial)
            {
                // Plain differential has only one stored mode, so the checkbox plays no part.
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_1)
            {
                // Alt_1 to Alt_4 each map straight to their stored counterpart.
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_2)
            {
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_3)
            {
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_DIferencial_Com_Ajuste_Base_Destino_Alt_4)
            {
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Diferencial_Aliquota_Especifica)
            {
                // The specific DIFAL rate is stored only in this mode, where
                // simpleButton_Salvar_Click has already required it to be above 0.
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica;
                // The rate is assigned directly from Valor, without the Convert.ToDecimal used for
                // the other rates.
                clsExcecao_Fiscal.DIFAL_Aliquota_Especifica = this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Valor;
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Formula_DIFAL)
            {
                // The DIFAL formula reference is stored only for this mode.
                clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula;
                // EditValue is non-null here because simpleButton_Salvar_Click rejects formula
                // modes without a selection.
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_DIFAL = new Objetos.clsMapa_Fiscal_Formula() { ID = this.searchLookUpEdit_Formula_DIFAL.EditValue.ToString() };
            }
            else if (this.radioGroup_ICMS_ST.SelectedIndex == (int)eICMS_ST.Com_ST_Formula_ST)
            {
                // The same checkbox split as Com_ST_IVA, here between the adjusting and
                // non-adjusting formula modes.
                if (!this.checkEdit_Ignorar_IVA_Ajustado.Checked)
                    clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO;
                else
                    clsExcecao_Fiscal.Modalidade_ICMS_ST = Objetos.clsExcecao_Fiscal.eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO;

                // The lookup's EditValue is the mpfor_id, since that is its ValueMember.
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_ST_IVA = new Objetos.clsMapa_Fiscal_Formula() { ID = this.searchLookUpEdit_Formula_ST_IVA.EditValue.ToString() };
            }

            // The "ignore" and "different" options are both saved as Alterado. Loading tells them
            // apart only by a base value of 100, which "ignore" stores.
            if (this.radioGroup_ICMS_ST_Base.SelectedIndex == (int)eICMS_ST_Reducao.Ignorar_Reducao)
            {
                // The constant 100 is written rather than the field value, and it is this value
                // that Shown later detects.
                clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino_Tipo = Objetos.clsExcecao_Fiscal.eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino = 100m;
            }
            else if (this.radioGroup_ICMS_ST_Base.SelectedIndex == (int)eICMS_ST_Reducao.Utilizar_Mesma_Reducao)
            {
                // No base value is written for "same reduction".
                clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino_Tipo = Objetos.clsExcecao_Fiscal.eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio;
            }
            else if (this.radioGroup_ICMS_ST_Base.SelectedIndex == (int)eICMS_ST_Reducao.Utilizar_Reducao_Diferente)
            {
                clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino_Tipo = Objetos.clsExcecao_Fiscal.eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                // Example: a typed 85 is stored as 85. A typed 100 would reload as "ignore".
                clsExcecao_Fiscal.ICMS_ST_BC_Aliquota_Destino = this.evranoTextEditNumero_ICMS_ST_Base.Valor;
            }

            // The history is trimmed before saving, but the name is stored exactly as typed.
            clsExcecao_Fiscal.Historico = this.memoEdit_Historico.Text.Trim();
            clsExcecao_Fiscal.Nome = this.textEdit_Nome.Text;
            // PIS, COFINS and IPI formulas are optional. An empty lookup stores null.
            if (this.searchLookUpEdit_Formula_IPI.EditValue != null)
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_IPI = new Objetos.clsMapa_Fiscal_Formula() { ID = this.searchLookUpEdit_Formula_IPI.EditValue.ToString() };
            else
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_IPI = null;

            if (this.searchLookUpEdit_Formula_PIS.EditValue != null)
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_PIS = new Objetos.clsMapa_Fiscal_Formula() { ID = this.searchLookUpEdit_Formula_PIS.EditValue.ToString() };
            else
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_PIS = null;

            if (this.searchLookUpEdit_Formula_COFINS.EditValue != null)
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_COFINS = new Objetos.clsMapa_Fiscal_Formula() { ID = this.searchLookUpEdit_Formula_COFINS.EditValue.ToString() };
            else
                clsExcecao_Fiscal.Mapa_Fiscal_Formula_COFINS = null;

            // cBenef is trimmed before saving.
            clsExcecao_Fiscal.cBenef = this.textEdit_cBenef.Text.Trim();

            // Persists the rule under myID. What the object does with a blank ID is left to
            // clsExcecao_Fiscal.
            clsExcecao_Fiscal.Salvar();
        }

        /// <summary>
        /// Closes without saving and returns Cancel.
        /// </summary>
        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that nothing was saved in this dialog.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Fills the code combos and formula lookups. Each combo first gets an empty item at index
        /// 0 meaning "none". Every later part of the form depends on that index and on the "code -
        /// description" text format.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The button icons come from the shared resource set.
            this.simpleButton_Salvar.Image = global::CALTARIX.Resources.Icones_16.Salvar;
            this.simpleButton_Fechar.Image = global::CALTARIX.Resources.Icones_16.Fechar;
            // This one connection serves every load in this method.
            ConexaoSqlClient clsDB = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            // The origin codes come from their own procedure, and each row becomes one combo item.
            CALTARIX.Stored_Procedure clsSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_Origem");
            // The empty item is added before the rows so that it is index 0, which the load and
            // save code read as "no code".
            this.comboBoxEdit_CST_Origem.Properties.Items.Add(string.Empty);
            this.comboBoxEdit_CST_Origem.SelectedIndex = 0;
            // The result is requested as a DataSet, and its first table is read below.
            clsDB.Carregar_Stored_Procedure(clsSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            foreach (DataRow DR in clsSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Example: a row with key "0" and its description becomes "0 - description", and
                // the prefix before " - " is what load and save compare.
                this.comboBoxEdit_CST_Origem.Properties.Items.Add(string.Format("{0} - {1}", DR["stra_pkey"].ToString(), DR["stra_desc"].ToString()));
            }
            // The clsSP variable is reused for each list, with a new procedure object every time.
            clsSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_CST_ICMS");
            this.comboBoxEdit_CST_ICMS.Properties.Items.Add(string.Empty);
            this.comboBoxEdit_CST_ICMS.SelectedIndex = 0;
            clsDB.Carregar_Stored_Procedure(clsSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            foreach (DataRow DR in clsSP.Retorno_DataSet.Tables[0].Rows)
            {
                // The CST ICMS items follow the same "code - description" format.
                this.comboBoxEdit_CST_ICMS.Properties.Items.Add(string.Format("{0} - {1}", DR["sitr_pkey"].ToString(), DR["sitr_desc"].ToString()));
            }
            // The CSOSN list is filled the same way, with three-character codes.
            clsSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_CSOSN");
            this.comboBoxEdit_CSOSN.Properties.Items.Add(string.Empty);
            this.comboBoxEdit_CSOSN.SelectedIndex = 0;
            clsDB.Carregar_Stored_Procedure(clsSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            foreach (DataRow DR in clsSP.Retorno_DataSet.Tables[0].Rows)
            {
                this.comboBoxEdit_CSOSN.Properties.Items.Add(string.Format("{0} - {1}", DR["cson_pkey"].ToString(), DR["cson_desc"].ToString()));
            }
            // The CST PIS list is filled the same way.
            clsSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_CST_PIS");
            this.comboBoxEdit_CST_PIS.Properties.Items.Add(string.Empty);
            this.comboBoxEdit_CST_PIS.SelectedIndex = 0;
            clsDB.Carregar_Stored_Procedure(clsSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            foreach (DataRow DR in clsSP.Retorno_DataSet.Tables[0].Rows)
            {
                this.comboBoxEdit_CST_PIS.Properties.Items.Add(string.Format("{0} - {1}", DR["cstp_pkey"].ToString(), DR["cstp_descricao"].ToString()));
            }
            // The CST COFINS list is filled the same way.
            clsSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_CST_COFINS");
            this.comboBoxEdit_CST_COFINS.Properties.Items.Add(string.Empty);
            this.comboBoxEdit_CST_COFINS.SelectedIndex = 0;
            clsDB.Carregar_Stored_Procedure(clsSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            foreach (DataRow DR in clsSP.Retorno_DataSet.Tables[0].Rows)
            {
                this.comboBoxEdit_CST_COFINS.Properties.Items.Add(string.Format("{0} - {1}", DR["cstc_pkey"].ToString(), DR["cstc_descricao"].ToString()));
            }
            // The CST IPI list is filled the same way.
            clsSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_CST_IPI");
            this.comboBoxEdit_CST_IPI.Properties.Items.Add(string.Empty);
            this.comboBoxEdit_CST_IPI.SelectedIndex = 0;
            clsDB.Carregar_Stored_Procedure(clsSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            foreach (DataRow DR in clsSP.Retorno_DataSet.Tables[0].Rows)
            {
                this.comboBoxEdit_CST_IPI.Properties.Items.Add(string.Format("{0} - {1}", DR["csti_pkey"].ToString(), DR["csti_descricao"].ToString()));
            }

            // Sets the default ST base option for new rules. The handler is called directly
            // because the event handlers are attached only after this method runs.
            this.radioGroup_ICMS_ST_Base.SelectedIndex = (int)eICMS_ST_Reducao.Utilizar_Mesma_Reducao;
            // The radio may already hold this index, and then no change event fires. The direct
            // call still sets the %Base field to 0 and disables it.
            this.radioGroup_ICMS_ST_Base_SelectedIndexChanged(null, null);

            // Carregar fórmulas
            #region DIFAL
            clsSP = new Stored_Procedure("sp_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_Formulas");
            // Called without a return type, and the rows are then read from Retorno_DataSet.
            clsDB.Carregar_Stored_Procedure(clsSP);

            // Lookups bind mpfor_id as the value, which is what Editar_Formula and Salvar read
            // from EditValue.
            this.searchLookUpEdit_Formula_DIFAL.Properties.NullText = "[NENHUMA FÓRMULA SELECIONADA]";
            this.searchLookUpEdit_Formula_DIFAL.Properties.DisplayMember = "mpfor_nome";
            this.searchLookUpEdit_Formula_DIFAL.Properties.ValueMember = "mpfor_id";
            // The lookup is bound to the first table of the result.
            this.searchLookUpEdit_Formula_DIFAL.Properties.DataSource = clsSP.Retorno_DataSet.Tables[0];

            Type popupType = typeof(DevExpress.XtraEditors.PopupBaseEdit);
            object popupForm = popupType.GetMethod("GetPopupForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                        .Invoke(this.searchLookUpEdit_Formula_DIFAL, null);
            #endregion

            #region ST-IVA
            // The ST-IVA lookup runs the same procedure as DIFAL again, so each lookup gets its
            // own table.
            clsSP = new Stored_Procedure("sp_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_Formulas");
            clsDB.Carregar_Stored_Procedure(clsSP);

            this.searchLookUpEdit_Formula_ST_IVA.Properties.NullText = "[NENHUMA FÓRMULA SELECIONADA]";
            this.searchLookUpEdit_Formula_ST_IVA.Properties.DisplayMember = "mpfor_nome";
            this.searchLookUpEdit_Formula_ST_IVA.Properties.ValueMember = "mpfor_id";
            this.searchLookUpEdit_Formula_ST_IVA.Properties.DataSource = clsSP.Retorno_DataSet.Tables[0];

            popupType = typeof(DevExpress.XtraEditors.PopupBaseEdit);
            popupForm = popupType.GetMethod("GetPopupForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                        .Invoke(this.searchLookUpEdit_Formula_ST_IVA, null);
            #endregion

            #region PIS
            // PIS formulas come from a separate procedure, but the lookup binds the same
            // mpfor_nome and mpfor_id columns.
            clsSP = new Stored_Procedure("sp_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_Formulas_PIS");
            clsDB.Carregar_Stored_Procedure(clsSP);

            this.searchLookUpEdit_Formula_PIS.Properties.NullText = "[NENHUMA FÓRMULA SELECIONADA]";
            this.searchLookUpEdit_Formula_PIS.Properties.DisplayMember = "mpfor_nome";
            this.searchLookUpEdit_Formula_PIS.Properties.ValueMember = "mpfor_id";
            this.searchLookUpEdit_Formula_PIS.Properties.DataSource = clsSP.Retorno_DataSet.Tables[0];

            popupType = typeof(DevExpress.XtraEditors.PopupBaseEdit);
            popupForm = popupType.GetMethod("GetPopupForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                        .Invoke(this.searchLookUpEdit_Formula_PIS, null);
            #endregion

            #region COFINS
            // COFINS formulas come from their own procedure, with the same column binding.
            clsSP = new Stored_Procedure("sp_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_Formulas_COFINS");
            clsDB.Carregar_Stored_Procedure(clsSP);

            this.searchLookUpEdit_Formula_COFINS.Properties.NullText = "[NENHUMA FÓRMULA SELECIONADA]";
            this.searchLookUpEdit_Formula_COFINS.Properties.DisplayMember = "mpfor_nome";
            this.searchLookUpEdit_Formula_COFINS.Properties.ValueMember = "mpfor_id";
            this.searchLookUpEdit_Formula_COFINS.Properties.DataSource = clsSP.Retorno_DataSet.Tables[0];

            popupType = typeof(DevExpress.XtraEditors.PopupBaseEdit);
            popupForm = popupType.GetMethod("GetPopupForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                        .Invoke(this.searchLookUpEdit_Formula_COFINS, null);
            #endregion

            #region IPI
            // IPI formulas come from their own procedure, with the same column binding.
            clsSP = new Stored_Procedure("sp_frmMapa_Fiscal_Excecao_Aplicacao_Carregar_Formulas_IPI");
            clsDB.Carregar_Stored_Procedure(clsSP);

            this.searchLookUpEdit_Formula_IPI.Properties.NullText = "[NENHUMA FÓRMULA SELECIONADA]";
            this.searchLookUpEdit_Formula_IPI.Properties.DisplayMember = "mpfor_nome";
            this.searchLookUpEdit_Formula_IPI.Properties.ValueMember = "mpfor_id";
            this.searchLookUpEdit_Formula_IPI.Properties.DataSource = clsSP.Retorno_DataSet.Tables[0];

            popupType = typeof(DevExpress.XtraEditors.PopupBaseEdit);
            popupForm = popupType.GetMethod("GetPopupForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                        .Invoke(this.searchLookUpEdit_Formula_IPI, null);
            #endregion
        }
    }
}
