/*
 * Shows and edits the ICMS, ICMS-ST and FCP values of one invoice item in a DevExpress panel, and
 * moves those values between business objects and the editors. The constructor builds the
 * controls, sets a numeric mask on every value field and fills the four code lists, three of them
 * through one short-lived connection. A host fills the panel with either Carregar overload and
 * reads it back with Atualizar_Dados, so a field added to one direction needs adding to the other.
 * Bloquear, Travar_Calculados and Habilitar_Auxilio_ST decide what the user may edit. The ST
 * helper round trip goes through the Auxilio_ST_Solicitado event, IVA_Atual and
 * Aplicar_Auxilio_ST.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// User control para manutenção dos dados do ICMS de um item da nota fiscal
    /// </summary>
    public class uscNF_Propria_Item_ICMS : XtraUserControl
    {
        /// <summary>
        /// This holds designer-created components, and Dispose releases them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Construction opens a connection from Util.Logon.String_Conexao. If that or a list load
        /// fails, the error is reported and the control is still created, with the unloaded code
        /// lists empty.
        /// </summary>
        public uscNF_Propria_Item_ICMS()
        {
            // Every editor, caption box and layout item is created here, so none of the fields can
            // be used before this call returns.
            InitializeComponent();
            // This must run after InitializeComponent, because it configures and fills controls
            // that InitializeComponent creates.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Inicializar os componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Every amount and rate uses the same two-decimal mask. For example, 1234567.5 shows
            // as 1,234,567.50, with the separators taken from the current culture.
            textEdit_vBC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vICMS.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vICMSDeson.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The MVA and rate fields use the money mask as well, so percentages are also limited
            // to two decimals.
            textEdit_pMVAST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vBCST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vICMSST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_pICMSST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vBCSTRet.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_pST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vICMSSTRet.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The FCP base, rate and value fields get the same mask, so the 0.00M written by the
            // null branch of Carregar(ResultadoCalculo) shows as 0.00.
            textEdit_vBCFCP.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_pFCP.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vFCP.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vBCFCPST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_pFCPST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vFCPST.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The reason can only be picked from the list; free text cannot be typed.
            comboBoxEdit_motDesICMS.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // The "Auxílio Cálculo ICMS-ST" button only asks the host to open the ST helper.
            simpleButton1.Click += (s, e) => Auxilio_ST_Solicitado?.Invoke(this, EventArgs.Empty);

            // BeginUpdate/EndUpdate batch the item additions into one refresh. Keep the two calls
            // paired.
            comboBoxEdit_motDesICMS.Properties.BeginUpdate();
            // Each entry pairs a key with its display text. Atualizar_Dados later reads the key
            // back as Chave through CALTARIX_Pegar_Item, and Carregar(item) looks entries up by
            // that key.
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("1", "1 – Táxi");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("3", "3 – Produtor Agropecuário");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("4", "4 – Frotista/Locadora");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("5", "5 – Diplomático/Consular");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("6", "6 – Utilitários e Motocicletas da Amazônia Ocidental e Áreas de Livre Comércio (Resolução 714/88 e 790/94 – CONTRAN e suas alterações)");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("7", "7 – SUFRAMA");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("8", "8 – Venda a Órgãos Públicos");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("9", "9 – outros");
            // The default is set right after "9" is added, so it points at "9 – outros": 8 items,
            // index 7. The codes added after this line do not move the selection.
            comboBoxEdit_motDesICMS.SelectedIndex = comboBoxEdit_motDesICMS.Properties.Items.Count - 1;
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("10", "10 – Deficiente Condutor (Convênio ICMS 38/12)");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("11", "11 – Deficiente Não Condutor (Convênio ICMS 38/12)");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("12", "12 – Órgão de fomento e desenvolvimento agropecuário");
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("16", "16 – Olimpíadas Rio 2016");
            // The keys are not contiguous: 2, 13 to 15 and 17 to 89 are absent. A saved reason
            // with any other key is passed to CALTARIX_Posicionar_Item with the fallback -1 in
            // Carregar(item), and that extension decides what is then selected.
            comboBoxEdit_motDesICMS.CALTARIX_Adicionar_Item("90", "90 – Solicitado pelo Fisco");
            comboBoxEdit_motDesICMS.Properties.EndUpdate();

            // The connection is shared by the three loads below. If the constructor throws, objCon
            // stays null and the finally block skips closing it.
            ConexaoSqlClient objCon = null;
            // An exception thrown by the connection constructor or by any of the three loads lands
            // in the catch below.
            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Each list gets a "<NÃO SELECIONADO>" entry. The null branch of
                // Carregar(ResultadoCalculo) relies on index 0 for its reset.
                comboBoxEdit_Origem.CALTARIX_Carregar_CST_ICMS_Origem(objCon, true, "<NÃO SELECIONADO>");
                // The loads run in a fixed order. For example, if the CST load throws, Origem is
                // already filled while CST and CSOSN stay empty, and CSOSN is never attempted.
                comboBoxEdit_CST_ICMS.CALTARIX_Carregar_CST_ICMS(objCon, true, "<NÃO SELECIONADO>");
                comboBoxEdit_CSOSN.CALTARIX_Carregar_CSOSN(objCon, true, "<NÃO SELECIONADO>");
            }
            catch (Exception ex)
            {
                // Load errors are handled here and not rethrown, so the control is still built.
                // Any combo that had not loaded yet stays empty.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only when it reports Open. A connection that failed to
                // open is not touched.
                if (objCon != null && objCon.Estado_Conexao == System.Data.ConnectionState.Open)
                    objCon.Fechar();
            }
        }

        /// <summary>
        /// Carregar com os dados de um item previamente selecionado
        /// </summary>
        /// <param name="objItem">Item</param>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            // The three code IDs and NFE_motDesICMS are trimmed without a null check, so the item
            // must carry non-null strings. A null one throws a NullReferenceException before any
            // field is filled.
            comboBoxEdit_Origem.CALTARIX_Posicionar_Item(objItem.CST_ICMS_Origem_ID.Trim(), 0);
            comboBoxEdit_CST_ICMS.CALTARIX_Posicionar_Item(objItem.CST_ICMS_ID.Trim(), 0);
            comboBoxEdit_CSOSN.CALTARIX_Posicionar_Item(objItem.CSOSN_ID.Trim(), 0);
            textEdit_vBC.EditValue = objItem.ICMS_BC_Valor;
            textEdit_vICMS.EditValue = objItem.ICMS_Valor;
            string str = objItem.NFE_motDesICMS.Trim();
            // A blank or whitespace reason falls back to "9", the same entry the constructor
            // preselects. The fallback argument here is -1, while the other combos pass 0.
            comboBoxEdit_motDesICMS.CALTARIX_Posicionar_Item(string.IsNullOrWhiteSpace(str) ? "9" : str, -1);
            // The relief value, withheld ST base, final-consumer rate and withheld ST value are
            // filled only by this overload. Loading an item after a calculation result therefore
            // replaces them, while loading a result keeps them.
            textEdit_vICMSDeson.EditValue = objItem.ICMS_Valor_Desoneracao;
            textEdit_pMVAST.EditValue = objItem.IVA;
            textEdit_vBCST.EditValue = objItem.ICMS_ST_BC_Valor;
            textEdit_vICMSST.EditValue = objItem.ICMS_ST_Valor;
            textEdit_pICMSST.EditValue = objItem.ICMS_pICMSST;
            textEdit_vBCSTRet.EditValue = objItem.ICMS_vBCSTRet;
            textEdit_pST.EditValue = objItem.ICMS_pST;
            textEdit_vICMSSTRet.EditValue = objItem.ICMS_vICMSSTRet;
            textEdit_vBCFCP.EditValue = objItem.ICMS_vBCFCP;
            textEdit_pFCP.EditValue = objItem.ICMS_pFCP;
            textEdit_vFCP.EditValue = objItem.ICMS_vFCP;
            textEdit_vBCFCPST.EditValue = objItem.ICMS_vBCFCPST;
            textEdit_pFCPST.EditValue = objItem.ICMS_pFCPST;
            textEdit_vFCPST.EditValue = objItem.ICMS_vFCPST;
        }

        /// <summary>
        /// Raised by the "Auxílio Cálculo ICMS-ST" button.
        /// </summary>
        public event EventHandler Auxilio_ST_Solicitado;

        /// <summary>MVA (IVA) as typed, for the ST helper.</summary>
        public decimal IVA_Atual => UtilNota_Fiscal_Propria.Valor_Campo(textEdit_pMVAST);

        /// <summary>
        /// Toggles only the ST helper button and leaves every field's ReadOnly state alone. A later
        /// Bloquear call overrides it, because Bloquear sets the button from its own flag.
        /// </summary>
        public void Habilitar_Auxilio_ST(bool bHabilitar)
        {
            this.simpleButton1.Enabled = bHabilitar;
        }

        /// <summary>Takes the MVA, ST base and ST value worked out in the ST helper.</summary>
        public void Aplicar_Auxilio_ST(decimal dIVA, decimal dBase_ICMS_ST, decimal dValor_ICMS_ST)
        {
            // The three values are written as they arrive, and no rounding is done in this method.
            // Nothing in this control calls it: the host calls it after handling
            // Auxilio_ST_Solicitado and reading IVA_Atual.
            textEdit_pMVAST.EditValue = dIVA;
            textEdit_vBCST.EditValue = dBase_ICMS_ST;
            textEdit_vICMSST.EditValue = dValor_ICMS_ST;
        }

        /// <summary>The tax values are calculated: read only.</summary>
        public void Travar_Calculados()
        {
            // Only the four computed value fields are locked, and their bases and rates stay
            // editable. Bloquear(false) later sets ReadOnly to false on every TextEdit, these four
            // included, so Travar_Calculados must run again after unlocking if they are to stay
            // read-only.
            foreach (TextEdit objCampo in new[] { textEdit_vICMS, textEdit_vICMSST, textEdit_vFCP, textEdit_vFCPST })
            {
                objCampo.Properties.ReadOnly = true;
                // With TabStop off, Tab skips the locked fields.
                objCampo.TabStop = false;
            }
        }

        /// <summary>
        /// Passes the ICMS fields back to the item's save data: the same fields Carregar fills.
        /// </summary>
        public void Atualizar_Dados(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados objDados)
        {
            // SelectedIndex is -1 only when nothing is selected, and then an empty string is
            // stored without calling CALTARIX_Pegar_Item. The "<NÃO SELECIONADO>" entry has a
            // non-negative index, so choosing it goes through CALTARIX_Pegar_Item like any other
            // entry.
            objDados.CST_ICMS_Origem = comboBoxEdit_Origem.SelectedIndex >= 0 ? comboBoxEdit_Origem.CALTARIX_Pegar_Item().Chave : string.Empty;
            objDados.CST_ICMS = comboBoxEdit_CST_ICMS.SelectedIndex >= 0 ? comboBoxEdit_CST_ICMS.CALTARIX_Pegar_Item().Chave : string.Empty;
            objDados.CSOSN = comboBoxEdit_CSOSN.SelectedIndex >= 0 ? comboBoxEdit_CSOSN.CALTARIX_Pegar_Item().Chave : string.Empty;
            // Valor_Campo turns each editor's value into a decimal. IVA_Atual uses the same
            // helper, so the ST helper and the save read the MVA field in the same way.
            objDados.ICMS_BC_Valor = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vBC);
            objDados.ICMS_Valor = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vICMS);
            // When nothing is selected, the reason falls back to "9". This matches the constructor
            // default and the blank-reason case in Carregar(item).
            objDados.ICMS_Motivo_Desoneracao = comboBoxEdit_motDesICMS.SelectedIndex >= 0 ? comboBoxEdit_motDesICMS.CALTARIX_Pegar_Item().Chave : "9";
            objDados.ICMS_Valor_Desoneracao = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vICMSDeson);
            // The MVA field is saved as IVA, the same property Carregar(item) reads into it.
            objDados.IVA = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_pMVAST);
            objDados.ICMS_ST_BC_Valor = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vBCST);
            objDados.ICMS_ST_Valor = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vICMSST);
            objDados.ICMS_pICMSST = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_pICMSST);
            objDados.ICMS_vBCSTRet = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vBCSTRet);
            objDados.ICMS_pST = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_pST);
            objDados.ICMS_vICMSSTRet = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vICMSSTRet);
            objDados.ICMS_vBCFCP = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vBCFCP);
            objDados.ICMS_pFCP = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_pFCP);
            objDados.ICMS_vFCP = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vFCP);
            objDados.ICMS_vBCFCPST = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vBCFCPST);
            objDados.ICMS_pFCPST = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_pFCPST);
            objDados.ICMS_vFCPST = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vFCPST);
        }

        /// <summary>
        /// Bloquear a edição dos dados
        /// </summary>
        /// <param name="bBloquear">Flag bloqueador</param>
        public void Bloquear(bool bBloquear)
        {
            // Only direct children of layoutControl1 that are TextEdit are visited. DevExpress
            // ComboBoxEdit derives from TextEdit, so the code combos are locked too.
            foreach (Control objControl in layoutControl1.Controls)
            {
                // The as-cast yields null for children that are not TextEdit, such as
                // simpleButton1, so they are skipped without an exception.
                TextEdit objText = objControl as TextEdit;
                if (objText != null)
                {
                    // The loop also reaches the caption boxes, which the designer made read-only
                    // with no tab stop. Calling Bloquear(false) sets them to ReadOnly = false and
                    // TabStop = true like the value fields.
                    objText.Properties.ReadOnly = bBloquear;
                    objText.TabStop = !bBloquear;
                }
            }
            // The button is not a TextEdit, so it is toggled here separately.
            this.simpleButton1.Enabled = !bBloquear;
        }

        /// <summary>
        /// This overload never touches the relief reason, relief value, withheld ST base,
        /// final-consumer rate or withheld ST value. Those fields keep whatever was shown before.
        /// </summary>
        public void Carregar(ResultadoCalculo resultado)
        {
            // Null is the reset path. A non-null result is copied field by field with no checks on
            // its values.
            if (resultado != null)
            {
                // Unlike Carregar(item), these codes are not trimmed, so any padding in the
                // result's codes reaches the lookup as it is.
                comboBoxEdit_Origem.CALTARIX_Posicionar_Item(resultado.CST_Origem, 0);
                comboBoxEdit_CST_ICMS.CALTARIX_Posicionar_Item(resultado.CST_ICMS, 0);
                comboBoxEdit_CSOSN.CALTARIX_Posicionar_Item(resultado.CSOSN, 0);
                textEdit_vBC.EditValue = resultado.ICMS_BC_Valor;
                textEdit_vICMS.EditValue = resultado.ICMS_Valor;
                // The result's IVA_Aliquota goes into the MVA field, which Atualizar_Dados saves
                // as IVA.
                textEdit_pMVAST.EditValue = resultado.IVA_Aliquota;
                textEdit_vBCST.EditValue = resultado.ICMS_BC_ST_Valor;
                textEdit_vICMSST.EditValue = resultado.ICMS_ST_Valor;
                textEdit_pICMSST.EditValue = resultado.ICMS_pICMSST;
                textEdit_vBCFCP.EditValue = resultado.ICMS_vBCFCP;
                textEdit_pFCP.EditValue = resultado.ICMS_pFCP;
                textEdit_vFCP.EditValue = resultado.ICMS_vFCP;
                textEdit_vBCFCPST.EditValue = resultado.ICMS_vBCFCPST;
                textEdit_pFCPST.EditValue = resultado.ICMS_pFCPST;
                textEdit_vFCPST.EditValue = resultado.ICMS_vFCPST;
            }
            else
            {
                // A null result resets the three code combos to their first entry and every
                // numeric field to 0.00. The fields listed above are still left untouched.
                comboBoxEdit_Origem.SelectedIndex = 0;
                // Index 0 holds "<NÃO SELECIONADO>" only when the constructor's load succeeded. If
                // that load failed, the combo has no index 0.
                comboBoxEdit_CST_ICMS.SelectedIndex = 0;
                comboBoxEdit_CSOSN.SelectedIndex = 0;
                // The literal 0.00M keeps two decimal places in the decimal value, matching the
                // two-decimal mask.
                textEdit_vBC.EditValue = 0.00M;
                textEdit_vICMS.EditValue = 0.00M;
                textEdit_pMVAST.EditValue = 0.00M;
                textEdit_vBCST.EditValue = 0.00M;
                textEdit_vICMSST.EditValue = 0.00M;
                textEdit_pICMSST.EditValue = 0.00M;
                textEdit_vBCFCP.EditValue = 0.00M;
                textEdit_pFCP.EditValue = 0.00M;
                textEdit_vFCP.EditValue = 0.00M;
                textEdit_vBCFCPST.EditValue = 0.00M;
                textEdit_pFCPST.EditValue = 0.00M;
                textEdit_vFCPST.EditValue = 0.00M;
            }
        }

        /// <summary>
        /// Only designer components are disposed here. Child controls are disposed through the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Designer-generated. It creates every editor and then places each one in a layout item.
        /// The caption boxes beside the fields are read-only TextEdits holding tag texts such as
        /// "&lt;vBC&gt;", and hand edits here can be overwritten by the designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_motDesICMS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CSOSN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_vBC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_ICMS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit31 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit32 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vICMS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit321 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit311 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3111 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vICMSDeson = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3211 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_pMVAST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vBCST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vICMSST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit34 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3213 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3214 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit32141 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_pICMSST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vBCSTRet = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3212 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_pST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit32121 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit32122 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit32123 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit32124 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vICMSSTRet = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vBCFCP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit321231 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit321232 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit321233 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit321234 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_pFCP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vFCP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vBCFCPST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_pFCPST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_vFCPST = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_motDesICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit31.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit311.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3111.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMSDeson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3211.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pMVAST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMSST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit34.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3213.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3214.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32141.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pICMSST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCSTRet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3212.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32121.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32122.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32123.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32124.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMSSTRet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCFCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321231.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321232.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321233.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321234.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pFCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vFCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCFCPST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pFCPST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vFCPST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_motDesICMS);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CSOSN);
            this.layoutControl1.Controls.Add(this.textEdit_vBC);
            this.layoutControl1.Controls.Add(this.textEdit3);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Origem);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_ICMS);
            this.layoutControl1.Controls.Add(this.textEdit31);
            this.layoutControl1.Controls.Add(this.textEdit32);
            this.layoutControl1.Controls.Add(this.textEdit_vICMS);
            this.layoutControl1.Controls.Add(this.textEdit321);
            this.layoutControl1.Controls.Add(this.textEdit311);
            this.layoutControl1.Controls.Add(this.textEdit3111);
            this.layoutControl1.Controls.Add(this.textEdit_vICMSDeson);
            this.layoutControl1.Controls.Add(this.textEdit3211);
            this.layoutControl1.Controls.Add(this.textEdit_pMVAST);
            this.layoutControl1.Controls.Add(this.textEdit_vBCST);
            this.layoutControl1.Controls.Add(this.textEdit_vICMSST);
            this.layoutControl1.Controls.Add(this.textEdit34);
            this.layoutControl1.Controls.Add(this.textEdit3213);
            this.layoutControl1.Controls.Add(this.textEdit3214);
            this.layoutControl1.Controls.Add(this.textEdit32141);
            this.layoutControl1.Controls.Add(this.textEdit_pICMSST);
            this.layoutControl1.Controls.Add(this.textEdit_vBCSTRet);
            this.layoutControl1.Controls.Add(this.textEdit3212);
            this.layoutControl1.Controls.Add(this.textEdit_pST);
            this.layoutControl1.Controls.Add(this.textEdit32121);
            this.layoutControl1.Controls.Add(this.textEdit32122);
            this.layoutControl1.Controls.Add(this.textEdit32123);
            this.layoutControl1.Controls.Add(this.textEdit32124);
            this.layoutControl1.Controls.Add(this.textEdit_vICMSSTRet);
            this.layoutControl1.Controls.Add(this.textEdit_vBCFCP);
            this.layoutControl1.Controls.Add(this.textEdit321231);
            this.layoutControl1.Controls.Add(this.textEdit321232);
            this.layoutControl1.Controls.Add(this.textEdit321233);
            this.layoutControl1.Controls.Add(this.textEdit321234);
            this.layoutControl1.Controls.Add(this.textEdit_pFCP);
            this.layoutControl1.Controls.Add(this.textEdit_vFCP);
            this.layoutControl1.Controls.Add(this.textEdit_vBCFCPST);
            this.layoutControl1.Controls.Add(this.textEdit_pFCPST);
            this.layoutControl1.Controls.Add(this.textEdit_vFCPST);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(324, 1458, 650, 518);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(883, 483);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(274, 186);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(151, 28);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 229;
            this.simpleButton1.TabStop = false;
            this.simpleButton1.Text = "Auxílio Cálculo ICMS-ST";
            // 
            // comboBoxEdit_motDesICMS
            // 
            this.comboBoxEdit_motDesICMS.Location = new System.Drawing.Point(141, 127);
            this.comboBoxEdit_motDesICMS.Name = "comboBoxEdit_motDesICMS";
            this.comboBoxEdit_motDesICMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_motDesICMS.Size = new System.Drawing.Size(361, 20);
            this.comboBoxEdit_motDesICMS.StyleController = this.layoutControl1;
            this.comboBoxEdit_motDesICMS.TabIndex = 228;
            // 
            // comboBoxEdit_CSOSN
            // 
            this.comboBoxEdit_CSOSN.Location = new System.Drawing.Point(85, 79);
            this.comboBoxEdit_CSOSN.Name = "comboBoxEdit_CSOSN";
            this.comboBoxEdit_CSOSN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CSOSN.Size = new System.Drawing.Size(453, 20);
            this.comboBoxEdit_CSOSN.StyleController = this.layoutControl1;
            this.comboBoxEdit_CSOSN.TabIndex = 227;
            // 
            // textEdit_vBC
            // 
            this.textEdit_vBC.Location = new System.Drawing.Point(697, 31);
            this.textEdit_vBC.Name = "textEdit_vBC";
            this.textEdit_vBC.Size = new System.Drawing.Size(88, 20);
            this.textEdit_vBC.StyleController = this.layoutControl1;
            this.textEdit_vBC.TabIndex = 225;
            // 
            // textEdit3
            // 
            this.textEdit3.EditValue = "<orig>";
            this.textEdit3.Location = new System.Drawing.Point(542, 31);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(84, 20);
            this.textEdit3.StyleController = this.layoutControl1;
            this.textEdit3.TabIndex = 224;
            this.textEdit3.TabStop = false;
            // 
            // comboBoxEdit_Origem
            // 
            this.comboBoxEdit_Origem.Location = new System.Drawing.Point(85, 31);
            this.comboBoxEdit_Origem.Name = "comboBoxEdit_Origem";
            this.comboBoxEdit_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Origem.Size = new System.Drawing.Size(453, 20);
            this.comboBoxEdit_Origem.StyleController = this.layoutControl1;
            this.comboBoxEdit_Origem.TabIndex = 10;
            // 
            // comboBoxEdit_CST_ICMS
            // 
            this.comboBoxEdit_CST_ICMS.Location = new System.Drawing.Point(85, 55);
            this.comboBoxEdit_CST_ICMS.Name = "comboBoxEdit_CST_ICMS";
            this.comboBoxEdit_CST_ICMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_ICMS.Size = new System.Drawing.Size(453, 20);
            this.comboBoxEdit_CST_ICMS.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_ICMS.TabIndex = 15;
            // 
            // textEdit31
            // 
            this.textEdit31.EditValue = "<CST>";
            this.textEdit31.Location = new System.Drawing.Point(542, 55);
            this.textEdit31.Name = "textEdit31";
            this.textEdit31.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit31.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit31.Properties.ReadOnly = true;
            this.textEdit31.Size = new System.Drawing.Size(84, 20);
            this.textEdit31.StyleController = this.layoutControl1;
            this.textEdit31.TabIndex = 224;
            this.textEdit31.TabStop = false;
            // 
            // textEdit32
            // 
            this.textEdit32.EditValue = "<vBC>";
            this.textEdit32.Location = new System.Drawing.Point(789, 31);
            this.textEdit32.Name = "textEdit32";
            this.textEdit32.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit32.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit32.Properties.ReadOnly = true;
            this.textEdit32.Size = new System.Drawing.Size(84, 20);
            this.textEdit32.StyleController = this.layoutControl1;
            this.textEdit32.TabIndex = 224;
            this.textEdit32.TabStop = false;
            // 
            // textEdit_vICMS
            // 
            this.textEdit_vICMS.Location = new System.Drawing.Point(697, 55);
            this.textEdit_vICMS.Name = "textEdit_vICMS";
            this.textEdit_vICMS.Size = new System.Drawing.Size(88, 20);
            this.textEdit_vICMS.StyleController = this.layoutControl1;
            this.textEdit_vICMS.TabIndex = 225;
            // 
            // textEdit321
            // 
            this.textEdit321.EditValue = "<vICMS>";
            this.textEdit321.Location = new System.Drawing.Point(789, 55);
            this.textEdit321.Name = "textEdit321";
            this.textEdit321.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit321.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit321.Properties.ReadOnly = true;
            this.textEdit321.Size = new System.Drawing.Size(84, 20);
            this.textEdit321.StyleController = this.layoutControl1;
            this.textEdit321.TabIndex = 224;
            this.textEdit321.TabStop = false;
            // 
            // textEdit311
            // 
            this.textEdit311.EditValue = "<CSOSN>";
            this.textEdit311.Location = new System.Drawing.Point(542, 79);
            this.textEdit311.Name = "textEdit311";
            this.textEdit311.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit311.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit311.Properties.ReadOnly = true;
            this.textEdit311.Size = new System.Drawing.Size(84, 20);
            this.textEdit311.StyleController = this.layoutControl1;
            this.textEdit311.TabIndex = 224;
            this.textEdit311.TabStop = false;
            // 
            // textEdit3111
            // 
            this.textEdit3111.EditValue = "<motDesICMS>";
            this.textEdit3111.Location = new System.Drawing.Point(506, 127);
            this.textEdit3111.Name = "textEdit3111";
            this.textEdit3111.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3111.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit3111.Properties.ReadOnly = true;
            this.textEdit3111.Size = new System.Drawing.Size(84, 20);
            this.textEdit3111.StyleController = this.layoutControl1;
            this.textEdit3111.TabIndex = 224;
            this.textEdit3111.TabStop = false;
            // 
            // textEdit_vICMSDeson
            // 
            this.textEdit_vICMSDeson.Location = new System.Drawing.Point(696, 127);
            this.textEdit_vICMSDeson.Name = "textEdit_vICMSDeson";
            this.textEdit_vICMSDeson.Size = new System.Drawing.Size(86, 20);
            this.textEdit_vICMSDeson.StyleController = this.layoutControl1;
            this.textEdit_vICMSDeson.TabIndex = 225;
            // 
            // textEdit3211
            // 
            this.textEdit3211.EditValue = "<vICMSDeson>";
            this.textEdit3211.Location = new System.Drawing.Point(786, 127);
            this.textEdit3211.Name = "textEdit3211";
            this.textEdit3211.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3211.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit3211.Properties.ReadOnly = true;
            this.textEdit3211.Size = new System.Drawing.Size(84, 20);
            this.textEdit3211.StyleController = this.layoutControl1;
            this.textEdit3211.TabIndex = 224;
            this.textEdit3211.TabStop = false;
            // 
            // textEdit_pMVAST
            // 
            this.textEdit_pMVAST.Location = new System.Drawing.Point(95, 178);
            this.textEdit_pMVAST.Name = "textEdit_pMVAST";
            this.textEdit_pMVAST.Size = new System.Drawing.Size(79, 20);
            this.textEdit_pMVAST.StyleController = this.layoutControl1;
            this.textEdit_pMVAST.TabIndex = 225;
            // 
            // textEdit_vBCST
            // 
            this.textEdit_vBCST.Location = new System.Drawing.Point(95, 202);
            this.textEdit_vBCST.Name = "textEdit_vBCST";
            this.textEdit_vBCST.Size = new System.Drawing.Size(79, 20);
            this.textEdit_vBCST.StyleController = this.layoutControl1;
            this.textEdit_vBCST.TabIndex = 225;
            // 
            // textEdit_vICMSST
            // 
            this.textEdit_vICMSST.Location = new System.Drawing.Point(95, 226);
            this.textEdit_vICMSST.Name = "textEdit_vICMSST";
            this.textEdit_vICMSST.Size = new System.Drawing.Size(79, 20);
            this.textEdit_vICMSST.StyleController = this.layoutControl1;
            this.textEdit_vICMSST.TabIndex = 225;
            // 
            // textEdit34
            // 
            this.textEdit34.EditValue = "<pMVAST>";
            this.textEdit34.Location = new System.Drawing.Point(178, 178);
            this.textEdit34.Name = "textEdit34";
            this.textEdit34.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit34.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit34.Properties.ReadOnly = true;
            this.textEdit34.Size = new System.Drawing.Size(84, 20);
            this.textEdit34.StyleController = this.layoutControl1;
            this.textEdit34.TabIndex = 224;
            this.textEdit34.TabStop = false;
            // 
            // textEdit3213
            // 
            this.textEdit3213.EditValue = "<vBCST>";
            this.textEdit3213.Location = new System.Drawing.Point(178, 202);
            this.textEdit3213.Name = "textEdit3213";
            this.textEdit3213.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3213.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit3213.Properties.ReadOnly = true;
            this.textEdit3213.Size = new System.Drawing.Size(84, 20);
            this.textEdit3213.StyleController = this.layoutControl1;
            this.textEdit3213.TabIndex = 224;
            this.textEdit3213.TabStop = false;
            // 
            // textEdit3214
            // 
            this.textEdit3214.EditValue = "<vICMSST>";
            this.textEdit3214.Location = new System.Drawing.Point(178, 226);
            this.textEdit3214.Name = "textEdit3214";
            this.textEdit3214.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3214.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit3214.Properties.ReadOnly = true;
            this.textEdit3214.Size = new System.Drawing.Size(84, 20);
            this.textEdit3214.StyleController = this.layoutControl1;
            this.textEdit3214.TabIndex = 224;
            this.textEdit3214.TabStop = false;
            // 
            // textEdit32141
            // 
            this.textEdit32141.EditValue = "<pICMSST>";
            this.textEdit32141.Location = new System.Drawing.Point(425, 226);
            this.textEdit32141.Name = "textEdit32141";
            this.textEdit32141.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit32141.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit32141.Properties.ReadOnly = true;
            this.textEdit32141.Size = new System.Drawing.Size(84, 20);
            this.textEdit32141.StyleController = this.layoutControl1;
            this.textEdit32141.TabIndex = 224;
            this.textEdit32141.TabStop = false;
            // 
            // textEdit_pICMSST
            // 
            this.textEdit_pICMSST.Location = new System.Drawing.Point(333, 226);
            this.textEdit_pICMSST.Name = "textEdit_pICMSST";
            this.textEdit_pICMSST.Size = new System.Drawing.Size(88, 20);
            this.textEdit_pICMSST.StyleController = this.layoutControl1;
            this.textEdit_pICMSST.TabIndex = 225;
            // 
            // textEdit_vBCSTRet
            // 
            this.textEdit_vBCSTRet.Location = new System.Drawing.Point(636, 178);
            this.textEdit_vBCSTRet.Name = "textEdit_vBCSTRet";
            this.textEdit_vBCSTRet.Size = new System.Drawing.Size(89, 20);
            this.textEdit_vBCSTRet.StyleController = this.layoutControl1;
            this.textEdit_vBCSTRet.TabIndex = 225;
            // 
            // textEdit3212
            // 
            this.textEdit3212.EditValue = "<vBCSTRet>";
            this.textEdit3212.Location = new System.Drawing.Point(729, 178);
            this.textEdit3212.Name = "textEdit3212";
            this.textEdit3212.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3212.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit3212.Properties.ReadOnly = true;
            this.textEdit3212.Size = new System.Drawing.Size(84, 20);
            this.textEdit3212.StyleController = this.layoutControl1;
            this.textEdit3212.TabIndex = 224;
            this.textEdit3212.TabStop = false;
            // 
            // textEdit_pST
            // 
            this.textEdit_pST.Location = new System.Drawing.Point(636, 202);
            this.textEdit_pST.Name = "textEdit_pST";
            this.textEdit_pST.Size = new System.Drawing.Size(89, 20);
            this.textEdit_pST.StyleController = this.layoutControl1;
            this.textEdit_pST.TabIndex = 225;
            // 
            // textEdit32121
            // 
            this.textEdit32121.EditValue = "<pST>";
            this.textEdit32121.Location = new System.Drawing.Point(729, 202);
            this.textEdit32121.Name = "textEdit32121";
            this.textEdit32121.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit32121.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit32121.Properties.ReadOnly = true;
            this.textEdit32121.Size = new System.Drawing.Size(84, 20);
            this.textEdit32121.StyleController = this.layoutControl1;
            this.textEdit32121.TabIndex = 224;
            this.textEdit32121.TabStop = false;
            // 
            // textEdit32122
            // 
            this.textEdit32122.EditValue = "<vICMSSTRet>";
            this.textEdit32122.Location = new System.Drawing.Point(729, 226);
            this.textEdit32122.Name = "textEdit32122";
            this.textEdit32122.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit32122.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit32122.Properties.ReadOnly = true;
            this.textEdit32122.Size = new System.Drawing.Size(84, 20);
            this.textEdit32122.StyleController = this.layoutControl1;
            this.textEdit32122.TabIndex = 224;
            this.textEdit32122.TabStop = false;
            // 
            // textEdit32123
            // 
            this.textEdit32123.EditValue = "<vBCFCP>";
            this.textEdit32123.Location = new System.Drawing.Point(178, 277);
            this.textEdit32123.Name = "textEdit32123";
            this.textEdit32123.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit32123.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit32123.Properties.ReadOnly = true;
            this.textEdit32123.Size = new System.Drawing.Size(84, 20);
            this.textEdit32123.StyleController = this.layoutControl1;
            this.textEdit32123.TabIndex = 224;
            this.textEdit32123.TabStop = false;
            // 
            // textEdit32124
            // 
            this.textEdit32124.EditValue = "<pFCP>";
            this.textEdit32124.Location = new System.Drawing.Point(178, 301);
            this.textEdit32124.Name = "textEdit32124";
            this.textEdit32124.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit32124.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit32124.Properties.ReadOnly = true;
            this.textEdit32124.Size = new System.Drawing.Size(84, 20);
            this.textEdit32124.StyleController = this.layoutControl1;
            this.textEdit32124.TabIndex = 224;
            this.textEdit32124.TabStop = false;
            // 
            // textEdit_vICMSSTRet
            // 
            this.textEdit_vICMSSTRet.Location = new System.Drawing.Point(636, 226);
            this.textEdit_vICMSSTRet.Name = "textEdit_vICMSSTRet";
            this.textEdit_vICMSSTRet.Size = new System.Drawing.Size(89, 20);
            this.textEdit_vICMSSTRet.StyleController = this.layoutControl1;
            this.textEdit_vICMSSTRet.TabIndex = 225;
            // 
            // textEdit_vBCFCP
            // 
            this.textEdit_vBCFCP.Location = new System.Drawing.Point(95, 277);
            this.textEdit_vBCFCP.Name = "textEdit_vBCFCP";
            this.textEdit_vBCFCP.Size = new System.Drawing.Size(79, 20);
            this.textEdit_vBCFCP.StyleController = this.layoutControl1;
            this.textEdit_vBCFCP.TabIndex = 225;
            // 
            // textEdit321231
            // 
            this.textEdit321231.EditValue = "<vFCP>";
            this.textEdit321231.Location = new System.Drawing.Point(178, 325);
            this.textEdit321231.Name = "textEdit321231";
            this.textEdit321231.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit321231.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit321231.Properties.ReadOnly = true;
            this.textEdit321231.Size = new System.Drawing.Size(84, 20);
            this.textEdit321231.StyleController = this.layoutControl1;
            this.textEdit321231.TabIndex = 224;
            this.textEdit321231.TabStop = false;
            // 
            // textEdit321232
            // 
            this.textEdit321232.EditValue = "<vBCFCPST>";
            this.textEdit321232.Location = new System.Drawing.Point(431, 277);
            this.textEdit321232.Name = "textEdit321232";
            this.textEdit321232.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit321232.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit321232.Properties.ReadOnly = true;
            this.textEdit321232.Size = new System.Drawing.Size(84, 20);
            this.textEdit321232.StyleController = this.layoutControl1;
            this.textEdit321232.TabIndex = 224;
            this.textEdit321232.TabStop = false;
            // 
            // textEdit321233
            // 
            this.textEdit321233.EditValue = "<pFCPST>";
            this.textEdit321233.Location = new System.Drawing.Point(431, 301);
            this.textEdit321233.Name = "textEdit321233";
            this.textEdit321233.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit321233.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit321233.Properties.ReadOnly = true;
            this.textEdit321233.Size = new System.Drawing.Size(84, 20);
            this.textEdit321233.StyleController = this.layoutControl1;
            this.textEdit321233.TabIndex = 224;
            this.textEdit321233.TabStop = false;
            // 
            // textEdit321234
            // 
            this.textEdit321234.EditValue = "<vFCPST>";
            this.textEdit321234.Location = new System.Drawing.Point(431, 325);
            this.textEdit321234.Name = "textEdit321234";
            this.textEdit321234.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit321234.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit321234.Properties.ReadOnly = true;
            this.textEdit321234.Size = new System.Drawing.Size(84, 20);
            this.textEdit321234.StyleController = this.layoutControl1;
            this.textEdit321234.TabIndex = 224;
            this.textEdit321234.TabStop = false;
            // 
            // textEdit_pFCP
            // 
            this.textEdit_pFCP.Location = new System.Drawing.Point(95, 301);
            this.textEdit_pFCP.Name = "textEdit_pFCP";
            this.textEdit_pFCP.Size = new System.Drawing.Size(79, 20);
            this.textEdit_pFCP.StyleController = this.layoutControl1;
            this.textEdit_pFCP.TabIndex = 225;
            // 
            // textEdit_vFCP
            // 
            this.textEdit_vFCP.Location = new System.Drawing.Point(95, 325);
            this.textEdit_vFCP.Name = "textEdit_vFCP";
            this.textEdit_vFCP.Size = new System.Drawing.Size(79, 20);
            this.textEdit_vFCP.StyleController = this.layoutControl1;
            this.textEdit_vFCP.TabIndex = 225;
            // 
            // textEdit_vBCFCPST
            // 
            this.textEdit_vBCFCPST.Location = new System.Drawing.Point(348, 277);
            this.textEdit_vBCFCPST.Name = "textEdit_vBCFCPST";
            this.textEdit_vBCFCPST.Size = new System.Drawing.Size(79, 20);
            this.textEdit_vBCFCPST.StyleController = this.layoutControl1;
            this.textEdit_vBCFCPST.TabIndex = 225;
            // 
            // textEdit_pFCPST
            // 
            this.textEdit_pFCPST.Location = new System.Drawing.Point(348, 301);
            this.textEdit_pFCPST.Name = "textEdit_pFCPST";
            this.textEdit_pFCPST.Size = new System.Drawing.Size(79, 20);
            this.textEdit_pFCPST.StyleController = this.layoutControl1;
            this.textEdit_pFCPST.TabIndex = 225;
            // 
            // textEdit_vFCPST
            // 
            this.textEdit_vFCPST.Location = new System.Drawing.Point(348, 325);
            this.textEdit_vFCPST.Name = "textEdit_vFCPST";
            this.textEdit_vFCPST.Size = new System.Drawing.Size(79, 20);
            this.textEdit_vFCPST.StyleController = this.layoutControl1;
            this.textEdit_vFCPST.TabIndex = 225;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(883, 483);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem1,
            this.layoutControlItem12,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem3,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.emptySpaceItem7,
            this.layoutControlGroup4,
            this.emptySpaceItem5,
            this.layoutControlGroup5,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(883, 483);
            this.layoutControlGroup1.Text = "N. ICMS Normal e ST";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Origem;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "Origem:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(532, 24);
            this.layoutControlItem7.Text = "Origem:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit3;
            this.layoutControlItem1.Location = new System.Drawing.Point(532, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxEdit_CST_ICMS;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem12.CustomizationFormText = "CST ICMS:";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(532, 24);
            this.layoutControlItem12.Text = "CST:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit31;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem2.Location = new System.Drawing.Point(532, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem1";
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_vBC;
            this.layoutControlItem3.Location = new System.Drawing.Point(620, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(159, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(159, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(159, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "BC ICMS:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(62, 20);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit32;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem5.Location = new System.Drawing.Point(779, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem1";
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_vICMS;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem6.CustomizationFormText = "Valor ICMS:";
            this.layoutControlItem6.Location = new System.Drawing.Point(620, 24);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(159, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(159, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(159, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Valor ICMS:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem6.TextToControlDistance = 12;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit321;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem8.Location = new System.Drawing.Point(779, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem1";
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 321);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(867, 60);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_CSOSN;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(532, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(532, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(532, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "CSOSN:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit311;
            this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem10.Location = new System.Drawing.Point(532, 48);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "layoutControlItem1";
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(620, 48);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(247, 24);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem16});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(867, 51);
            this.layoutControlGroup2.Text = "Desoneração do ICMS";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comboBoxEdit_motDesICMS;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(493, 24);
            this.layoutControlItem11.Text = "Motivo da desoneração:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(116, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit3111;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem13.Location = new System.Drawing.Point(493, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "layoutControlItem1";
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_vICMSDeson;
            this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem15.CustomizationFormText = "Valor ICMS:";
            this.layoutControlItem15.Location = new System.Drawing.Point(581, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(192, 0);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(192, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(192, 24);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "ICMS Desonerado::";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem15.TextToControlDistance = 12;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit3211;
            this.layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem16.Location = new System.Drawing.Point(773, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "layoutControlItem1";
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem1,
            this.layoutControlItem31});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 123);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(506, 99);
            this.layoutControlGroup3.Text = "ICMS-ST";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem30,
            this.layoutControlItem27});
            this.layoutControlGroup4.Location = new System.Drawing.Point(506, 123);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(304, 99);
            this.layoutControlGroup4.Text = "ICMS cobrado anteriormente por ST";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_pMVAST;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "%MVA:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "%MVA:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem4.TextToControlDistance = 12;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_vBCST;
            this.layoutControlItem17.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem17.CustomizationFormText = "BC ICMS-ST:";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "BC ICMS-ST:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem17.TextToControlDistance = 12;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_vICMSST;
            this.layoutControlItem18.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem18.CustomizationFormText = "Valor ICMS-ST:";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Valor ICMS-ST:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem18.TextToControlDistance = 12;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEdit34;
            this.layoutControlItem19.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem19.Location = new System.Drawing.Point(165, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "layoutControlItem1";
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.textEdit3213;
            this.layoutControlItem20.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem20.Location = new System.Drawing.Point(165, 24);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "layoutControlItem1";
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEdit3214;
            this.layoutControlItem21.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem21.Location = new System.Drawing.Point(165, 48);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Text = "layoutControlItem1";
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEdit32141;
            this.layoutControlItem22.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem22.Location = new System.Drawing.Point(412, 48);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Text = "layoutControlItem1";
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.textEdit_pICMSST;
            this.layoutControlItem23.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem23.CustomizationFormText = "Valor ICMS:";
            this.layoutControlItem23.Location = new System.Drawing.Point(253, 48);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(159, 24);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(159, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(159, 24);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Text = "%ICMS-ST:";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem23.TextToControlDistance = 12;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(424, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(76, 48);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.simpleButton1;
            this.layoutControlItem31.Location = new System.Drawing.Point(253, 0);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(94, 1);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem31.Size = new System.Drawing.Size(171, 48);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem31.TextToControlDistance = 0;
            this.layoutControlItem31.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(810, 123);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(57, 99);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_vBCSTRet;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem14.CustomizationFormText = "BC ICMS-ST Retido:";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(210, 0);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "BC ICMS-ST Retido:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem14.TextToControlDistance = 12;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEdit3212;
            this.layoutControlItem24.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem24.Location = new System.Drawing.Point(210, 0);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "layoutControlItem1";
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.textEdit_pST;
            this.layoutControlItem25.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem25.CustomizationFormText = "Aliq Consumidor Final:";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(210, 0);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.Text = "Aliq Consumidor Final:";
            this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem25.TextToControlDistance = 12;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEdit32121;
            this.layoutControlItem26.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem26.Location = new System.Drawing.Point(210, 24);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.Text = "layoutControlItem1";
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.textEdit_vICMSSTRet;
            this.layoutControlItem30.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem30.CustomizationFormText = "ICMS-ST Retido:";
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(210, 0);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.Text = "ICMS-ST Retido:";
            this.layoutControlItem30.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem30.TextToControlDistance = 12;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.textEdit32122;
            this.layoutControlItem27.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem27.Location = new System.Drawing.Point(210, 48);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "layoutControlItem1";
            this.layoutControlItem27.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(512, 222);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(355, 99);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup5.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem32,
            this.layoutControlItem28,
            this.layoutControlItem37,
            this.layoutControlItem29,
            this.layoutControlItem38,
            this.layoutControlItem33,
            this.layoutControlItem39,
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem36});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 222);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(512, 99);
            this.layoutControlGroup5.Text = "FCP (Fundo de Combate à Pobreza)";
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.textEdit_vBCFCP;
            this.layoutControlItem32.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem32.CustomizationFormText = "BC FCP:";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.Text = "BC FCP:";
            this.layoutControlItem32.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem32.TextToControlDistance = 12;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.textEdit32123;
            this.layoutControlItem28.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem28.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem28.Location = new System.Drawing.Point(165, 0);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.Text = "layoutControlItem1";
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.textEdit_pFCP;
            this.layoutControlItem37.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem37.CustomizationFormText = "%FCP:";
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem37.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem37.Text = "%FCP:";
            this.layoutControlItem37.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem37.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem37.TextToControlDistance = 12;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.textEdit32124;
            this.layoutControlItem29.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem29.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem29.Location = new System.Drawing.Point(165, 24);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.Text = "layoutControlItem1";
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.textEdit_vFCP;
            this.layoutControlItem38.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem38.CustomizationFormText = "Valor FCP:";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.Text = "Valor FCP:";
            this.layoutControlItem38.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem38.TextToControlDistance = 12;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.textEdit321231;
            this.layoutControlItem33.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem33.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem33.Location = new System.Drawing.Point(165, 48);
            this.layoutControlItem33.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem33.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem33.Text = "layoutControlItem1";
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.textEdit_vBCFCPST;
            this.layoutControlItem39.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem39.CustomizationFormText = "BC FCP:";
            this.layoutControlItem39.Location = new System.Drawing.Point(253, 0);
            this.layoutControlItem39.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem39.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem39.Text = "BC FCP ST:";
            this.layoutControlItem39.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem39.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem39.TextToControlDistance = 12;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.textEdit_pFCPST;
            this.layoutControlItem40.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem40.CustomizationFormText = "BC FCP:";
            this.layoutControlItem40.Location = new System.Drawing.Point(253, 24);
            this.layoutControlItem40.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem40.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem40.Text = "%FCP ST:";
            this.layoutControlItem40.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem40.TextToControlDistance = 12;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.textEdit_vFCPST;
            this.layoutControlItem41.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem41.CustomizationFormText = "BC FCP:";
            this.layoutControlItem41.Location = new System.Drawing.Point(253, 48);
            this.layoutControlItem41.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem41.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem41.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem41.Text = "Valor FCP ST:";
            this.layoutControlItem41.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem41.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem41.TextToControlDistance = 12;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.textEdit321232;
            this.layoutControlItem34.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem34.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem34.Location = new System.Drawing.Point(418, 0);
            this.layoutControlItem34.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.Text = "layoutControlItem1";
            this.layoutControlItem34.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.textEdit321233;
            this.layoutControlItem35.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem35.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem35.Location = new System.Drawing.Point(418, 24);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.Text = "layoutControlItem1";
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.textEdit321234;
            this.layoutControlItem36.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem36.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem36.Location = new System.Drawing.Point(418, 48);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(88, 24);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem36.Text = "layoutControlItem1";
            this.layoutControlItem36.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 381);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(867, 65);
            // 
            // uscNF_Propria_Item_ICMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNF_Propria_Item_ICMS";
            this.Size = new System.Drawing.Size(883, 483);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_motDesICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit31.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit311.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3111.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMSDeson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3211.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pMVAST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMSST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit34.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3213.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3214.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32141.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pICMSST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCSTRet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3212.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32121.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32122.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32123.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit32124.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vICMSSTRet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCFCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321231.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321232.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321233.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit321234.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pFCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vFCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vBCFCPST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_pFCPST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_vFCPST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Every editor and the button are added as direct children of this control. That is what
        /// lets Bloquear reach them by walking its Controls collection.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlGroup layoutControlGroup1;
        private ComboBoxEdit comboBoxEdit_Origem;
        private LayoutControlItem layoutControlItem7;
        /// <summary>
        /// A read-only caption box beside comboBoxEdit_Origem. The other numbered textEdit fields
        /// play the same role beside their own value fields.
        /// </summary>
        private TextEdit textEdit3;
        private LayoutControlItem layoutControlItem1;
        private ComboBoxEdit comboBoxEdit_CST_ICMS;
        private LayoutControlItem layoutControlItem12;
        private TextEdit textEdit31;
        private LayoutControlItem layoutControlItem2;
        private TextEdit textEdit_vBC;
        private LayoutControlItem layoutControlItem3;
        private TextEdit textEdit32;
        private LayoutControlItem layoutControlItem5;
        /// <summary>
        /// One of the four fields that Travar_Calculados makes read-only.
        /// </summary>
        private TextEdit textEdit_vICMS;
        private LayoutControlItem layoutControlItem6;
        private TextEdit textEdit321;
        private LayoutControlItem layoutControlItem8;
        private ComboBoxEdit comboBoxEdit_CSOSN;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem9;
        private TextEdit textEdit311;
        private LayoutControlItem layoutControlItem10;
        private EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Its items are filled in code, not by the designer.
        /// </summary>
        private ComboBoxEdit comboBoxEdit_motDesICMS;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem11;
        private TextEdit textEdit3111;
        private LayoutControlItem layoutControlItem13;
        /// <summary>
        /// Filled only from a saved item in Carregar(item). Carregar(ResultadoCalculo) never writes
        /// it, not even when it resets.
        /// </summary>
        private TextEdit textEdit_vICMSDeson;
        private LayoutControlItem layoutControlItem15;
        private TextEdit textEdit3211;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup4;
        /// <summary>
        /// IVA_Atual reads this field for the ST helper, and Aplicar_Auxilio_ST writes the helper's
        /// MVA back into it.
        /// </summary>
        private TextEdit textEdit_pMVAST;
        private LayoutControlItem layoutControlItem4;
        private TextEdit textEdit_vBCST;
        /// <summary>
        /// Written by both Carregar overloads and by Aplicar_Auxilio_ST, and locked by
        /// Travar_Calculados.
        /// </summary>
        private TextEdit textEdit_vICMSST;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private TextEdit textEdit34;
        private LayoutControlItem layoutControlItem19;
        private TextEdit textEdit3213;
        private TextEdit textEdit3214;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem21;
        private TextEdit textEdit32141;
        private LayoutControlItem layoutControlItem22;
        private TextEdit textEdit_pICMSST;
        private LayoutControlItem layoutControlItem23;
        private EmptySpaceItem emptySpaceItem7;
        /// <summary>
        /// Like the final-consumer rate and the withheld ST value, this is filled only by
        /// Carregar(item) and is saved by Atualizar_Dados.
        /// </summary>
        private TextEdit textEdit_vBCSTRet;
        private LayoutControlItem layoutControlItem14;
        private TextEdit textEdit3212;
        private LayoutControlItem layoutControlItem24;
        private TextEdit textEdit_pST;
        private LayoutControlItem layoutControlItem25;
        private TextEdit textEdit32121;
        private TextEdit textEdit32122;
        private TextEdit textEdit32123;
        private TextEdit textEdit32124;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem27;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlItem layoutControlItem29;
        private TextEdit textEdit_vICMSSTRet;
        private LayoutControlItem layoutControlItem30;
        /// <summary>
        /// This button is enabled and disabled only by Bloquear.
        /// </summary>
        private SimpleButton simpleButton1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem31;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlGroup layoutControlGroup5;
        private TextEdit textEdit_vBCFCP;
        private LayoutControlItem layoutControlItem32;
        private TextEdit textEdit321231;
        private TextEdit textEdit321232;
        private TextEdit textEdit321233;
        private TextEdit textEdit321234;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem35;
        private LayoutControlItem layoutControlItem36;
        private TextEdit textEdit_pFCP;
        private LayoutControlItem layoutControlItem37;
        /// <summary>
        /// Locked by Travar_Calculados, while its base and rate stay editable.
        /// </summary>
        private TextEdit textEdit_vFCP;
        private LayoutControlItem layoutControlItem38;
        private TextEdit textEdit_vBCFCPST;
        private LayoutControlItem layoutControlItem39;
        private TextEdit textEdit_pFCPST;
        /// <summary>
        /// Locked by Travar_Calculados along with the other computed values.
        /// </summary>
        private TextEdit textEdit_vFCPST;
        private LayoutControlItem layoutControlItem40;
        private LayoutControlItem layoutControlItem41;
    }
}
