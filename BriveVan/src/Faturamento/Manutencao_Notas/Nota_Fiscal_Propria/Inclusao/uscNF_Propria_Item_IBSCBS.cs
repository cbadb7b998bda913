/*
 * Twenty-four labeled editors carry one item's IBS and CBS figures: the tax situation, the
 * classification, the base, and the same seven entries for each of the state IBS, municipal IBS
 * and CBS groups. The constructor hands them to Montar in display order. Carregar fills them from
 * the item's IBS_CBS object, and Atualizar_Dados copies all but the three returned-tax entries
 * into Gravacao.Dados and its IBS_UF, IBS_Mun and CBS parts. Bloquear passes every editor to
 * Travar, while Travar_Calculados and Travar_Nao_Gravados pass only a subset with true, so
 * whichever of these runs last decides the state of that subset.
 */
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Gravacao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// IBS/CBS block of the item being included: tax situation, classification, base and the state IBS, municipal IBS and CBS groups (rate, reduction, effective rate, deferral, value); the returned tax (DevTrib) is shown, not recorded.
    /// Loaded with Carregar, written back with Atualizar_Dados, locked with Bloquear (as the sibling blocks of
    /// uscNota_Fiscal_Propria_Inclusao_Item_Detalhe).
    /// </summary>
    public class uscNF_Propria_Item_IBSCBS : uscNF_Propria_Item_Bloco
    {
        /// <summary>
        /// Fields are listed in the same order used by Montar, Carregar and Bloquear. A new entry
        /// has to be added to each of those lists and, unless it is display-only, to
        /// Atualizar_Dados as well.
        /// </summary>
        private TextEdit textEdit_CST = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CST" };
        private TextEdit textEdit_cClassTrib = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_cClassTrib" };
        private TextEdit textEdit_vBC = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_vBC" };
        private TextEdit textEdit_IBSUF_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_Aliquota" };
        private TextEdit textEdit_IBSUF_pRedAliq = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_pRedAliq" };
        private TextEdit textEdit_IBSUF_pAliqEfet = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_pAliqEfet" };
        private TextEdit textEdit_IBSUF_pDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_pDif" };
        private TextEdit textEdit_IBSUF_vDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_vDif" };
        /// <summary>
        /// The returned-tax editors are filled by Carregar and locked by Travar_Nao_Gravados, but
        /// Atualizar_Dados never reads them, so anything typed here is dropped.
        /// </summary>
        private TextEdit textEdit_IBSUF_vDevTrib = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_vDevTrib" };
        private TextEdit textEdit_IBSUF_Valor = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_Valor" };
        private TextEdit textEdit_IBSMun_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSMun_Aliquota" };
        private TextEdit textEdit_IBSMun_pRedAliq = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSMun_pRedAliq" };
        private TextEdit textEdit_IBSMun_pAliqEfet = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSMun_pAliqEfet" };
        private TextEdit textEdit_IBSMun_pDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSMun_pDif" };
        private TextEdit textEdit_IBSMun_vDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSMun_vDif" };
        private TextEdit textEdit_IBSMun_vDevTrib = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSMun_vDevTrib" };
        private TextEdit textEdit_IBSMun_Valor = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSMun_Valor" };
        private TextEdit textEdit_CBS_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CBS_Aliquota" };
        private TextEdit textEdit_CBS_pRedAliq = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CBS_pRedAliq" };
        private TextEdit textEdit_CBS_pAliqEfet = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CBS_pAliqEfet" };
        private TextEdit textEdit_CBS_pDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CBS_pDif" };
        private TextEdit textEdit_CBS_vDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CBS_vDif" };
        private TextEdit textEdit_CBS_vDevTrib = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CBS_vDevTrib" };
        private TextEdit textEdit_CBS_Valor = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CBS_Valor" };

        /// <summary>
        /// Rows start with the two codes and the base. Each group then follows in the same
        /// sequence: rate, reduction, effective rate, deferral percent, deferred value, returned
        /// tax and value.
        /// </summary>
        public uscNF_Propria_Item_IBSCBS()
        {
            Montar(
                ("CST IBS/CBS", textEdit_CST),
                ("Classificação tributária (cClassTrib)", textEdit_cClassTrib),
                ("Base de cálculo", textEdit_vBC),
                ("IBS UF: alíquota", textEdit_IBSUF_Aliquota),
                ("IBS UF: redução da alíquota", textEdit_IBSUF_pRedAliq),
                ("IBS UF: alíquota efetiva", textEdit_IBSUF_pAliqEfet),
                ("IBS UF: diferimento", textEdit_IBSUF_pDif),
                ("IBS UF: valor diferido", textEdit_IBSUF_vDif),
                ("IBS UF: tributo devolvido", textEdit_IBSUF_vDevTrib),
                ("IBS UF: valor", textEdit_IBSUF_Valor),
                ("IBS Município: alíquota", textEdit_IBSMun_Aliquota),
                ("IBS Município: redução da alíquota", textEdit_IBSMun_pRedAliq),
                ("IBS Município: alíquota efetiva", textEdit_IBSMun_pAliqEfet),
                ("IBS Município: diferimento", textEdit_IBSMun_pDif),
                ("IBS Município: valor diferido", textEdit_IBSMun_vDif),
                ("IBS Município: tributo devolvido", textEdit_IBSMun_vDevTrib),
                ("IBS Município: valor", textEdit_IBSMun_Valor),
                ("CBS: alíquota", textEdit_CBS_Aliquota),
                ("CBS: redução da alíquota", textEdit_CBS_pRedAliq),
                ("CBS: alíquota efetiva", textEdit_CBS_pAliqEfet),
                ("CBS: diferimento", textEdit_CBS_pDif),
                ("CBS: valor diferido", textEdit_CBS_vDif),
                ("CBS: tributo devolvido", textEdit_CBS_vDevTrib),
                ("CBS: valor", textEdit_CBS_Valor));
        }

        /// <summary>
        /// Every entry is read from objItem.IBS_CBS, which may be null. In that case the two codes
        /// are cleared and each number is sent to Valor as decimal.MinValue, so an item without
        /// IBS/CBS data still fills all 24 editors. objItem itself is dereferenced and must not be
        /// null.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            textEdit_CST.Text = objItem.IBS_CBS == null ? string.Empty : objItem.IBS_CBS.CST_ID;
            textEdit_cClassTrib.Text = objItem.IBS_CBS == null ? string.Empty : objItem.IBS_CBS.cClassTrib;
            textEdit_vBC.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_vBC));
            // Each editor is paired with the IBS_CBS property of the same group and entry. The
            // municipal and CBS lines below repeat this pattern with their own prefixes.
            textEdit_IBSUF_Aliquota.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSUF_pIBSUF));
            textEdit_IBSUF_pRedAliq.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq));
            textEdit_IBSUF_pAliqEfet.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSUF_gRed_pAliqEfet));
            textEdit_IBSUF_pDif.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif));
            textEdit_IBSUF_vDif.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif));
            textEdit_IBSUF_vDevTrib.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSUF_gDevTrib_vDevTrib));
            textEdit_IBSUF_Valor.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF));
            textEdit_IBSMun_Aliquota.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSMun_pIBSMun));
            textEdit_IBSMun_pRedAliq.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq));
            textEdit_IBSMun_pAliqEfet.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSMun_gRed_pAliqEfet));
            textEdit_IBSMun_pDif.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif));
            textEdit_IBSMun_vDif.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif));
            textEdit_IBSMun_vDevTrib.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSMun_gDevTrib_vDevTrib));
            textEdit_IBSMun_Valor.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun));
            textEdit_CBS_Aliquota.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gCBS_pCBS));
            textEdit_CBS_pRedAliq.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq));
            textEdit_CBS_pAliqEfet.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gCBS_gRed_pAliqEfet));
            textEdit_CBS_pDif.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gCBS_gDif_pDif));
            textEdit_CBS_vDif.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gCBS_gDif_vDif));
            textEdit_CBS_vDevTrib.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gCBS_gDevTrib_vDevTrib));
            textEdit_CBS_Valor.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_gCBS_vCBS));
        }

        /// <summary>
        /// Writes 21 values: the two trimmed codes, the base and six numbers per group; the three
        /// vDevTrib editors are never read. objDados.IBS_UF, IBS_Mun and CBS are dereferenced, so
        /// they must exist before this call or a NullReferenceException is thrown. Effective rates,
        /// deferred values and group values are copied as the editors hold them and are not
        /// recomputed here.
        /// </summary>
        public void Atualizar_Dados(Gravacao.Dados objDados)
        {
            objDados.IBSCBS_CST = textEdit_CST.Text.Trim();
            objDados.IBSCBS_cClassTrib = textEdit_cClassTrib.Text.Trim();
            objDados.IBSCBS_vBC = Numero(textEdit_vBC);
            // State IBS group. The municipal and CBS blocks below follow the same six-field order,
            // and each goes into its own part of objDados.
            objDados.IBS_UF.Aliquota = Numero(textEdit_IBSUF_Aliquota);
            objDados.IBS_UF.pRedAliq = Numero(textEdit_IBSUF_pRedAliq);
            objDados.IBS_UF.pAliqEfet = Numero(textEdit_IBSUF_pAliqEfet);
            objDados.IBS_UF.pDif = Numero(textEdit_IBSUF_pDif);
            objDados.IBS_UF.vDif = Numero(textEdit_IBSUF_vDif);
            objDados.IBS_UF.Valor = Numero(textEdit_IBSUF_Valor);
            objDados.IBS_Mun.Aliquota = Numero(textEdit_IBSMun_Aliquota);
            objDados.IBS_Mun.pRedAliq = Numero(textEdit_IBSMun_pRedAliq);
            objDados.IBS_Mun.pAliqEfet = Numero(textEdit_IBSMun_pAliqEfet);
            objDados.IBS_Mun.pDif = Numero(textEdit_IBSMun_pDif);
            objDados.IBS_Mun.vDif = Numero(textEdit_IBSMun_vDif);
            objDados.IBS_Mun.Valor = Numero(textEdit_IBSMun_Valor);
            objDados.CBS.Aliquota = Numero(textEdit_CBS_Aliquota);
            objDados.CBS.pRedAliq = Numero(textEdit_CBS_pRedAliq);
            objDados.CBS.pAliqEfet = Numero(textEdit_CBS_pAliqEfet);
            objDados.CBS.pDif = Numero(textEdit_CBS_pDif);
            objDados.CBS.vDif = Numero(textEdit_CBS_vDif);
            objDados.CBS.Valor = Numero(textEdit_CBS_Valor);
        }

        /// <summary>
        /// Passes all 24 editors, including the calculated and returned-tax ones. When it runs
        /// after Travar_Calculados or Travar_Nao_Gravados, it overrides their effect on those
        /// editors.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            Travar(bBloquear, textEdit_CST, textEdit_cClassTrib, textEdit_vBC, textEdit_IBSUF_Aliquota, textEdit_IBSUF_pRedAliq, textEdit_IBSUF_pAliqEfet, textEdit_IBSUF_pDif, textEdit_IBSUF_vDif, textEdit_IBSUF_vDevTrib, textEdit_IBSUF_Valor, textEdit_IBSMun_Aliquota, textEdit_IBSMun_pRedAliq, textEdit_IBSMun_pAliqEfet, textEdit_IBSMun_pDif, textEdit_IBSMun_vDif, textEdit_IBSMun_vDevTrib, textEdit_IBSMun_Valor, textEdit_CBS_Aliquota, textEdit_CBS_pRedAliq, textEdit_CBS_pAliqEfet, textEdit_CBS_pDif, textEdit_CBS_vDif, textEdit_CBS_vDevTrib, textEdit_CBS_Valor);
        }

        /// <summary>Effective rates, deferred values and tax values are calculated: read only.</summary>
        public void Travar_Calculados()
        {
            // Passes nine editors, three per group: the effective rate, the deferred value and the
            // tax value. There is no matching unlock here; only Bloquear reaches these editors
            // with false.
            Travar(true, textEdit_IBSUF_pAliqEfet, textEdit_IBSUF_vDif, textEdit_IBSUF_Valor, textEdit_IBSMun_pAliqEfet, textEdit_IBSMun_vDif, textEdit_IBSMun_Valor, textEdit_CBS_pAliqEfet, textEdit_CBS_vDif, textEdit_CBS_Valor);
        }

        /// <summary>The returned tax (DevTrib) is shown only; the item does not record it here: read only.</summary>
        public void Travar_Nao_Gravados()
        {
            // Locks exactly the three vDevTrib editors that Atualizar_Dados skips, so the value
            // loaded by Carregar is shown but not offered for editing.
            Travar(true, textEdit_IBSUF_vDevTrib, textEdit_IBSMun_vDevTrib, textEdit_CBS_vDevTrib);
        }
    }
}
