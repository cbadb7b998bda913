using System;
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
    public class uscNF_Propria_Item_IBSCBS : XtraUserControl
    {
        private TextEdit textEdit_CST = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_CST" };
        private TextEdit textEdit_cClassTrib = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_cClassTrib" };
        private TextEdit textEdit_vBC = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_vBC" };
        private TextEdit textEdit_IBSUF_Aliquota = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_Aliquota" };
        private TextEdit textEdit_IBSUF_pRedAliq = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_pRedAliq" };
        private TextEdit textEdit_IBSUF_pAliqEfet = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_pAliqEfet" };
        private TextEdit textEdit_IBSUF_pDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_pDif" };
        private TextEdit textEdit_IBSUF_vDif = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBSUF_vDif" };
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

        public uscNF_Propria_Item_IBSCBS()
        {
            AutoScroll = true;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(textEdit_CBS_Valor);
            Controls.Add(new Label { Text = "CBS: valor", Dock = DockStyle.Top });
            Controls.Add(textEdit_CBS_vDevTrib);
            Controls.Add(new Label { Text = "CBS: tributo devolvido", Dock = DockStyle.Top });
            Controls.Add(textEdit_CBS_vDif);
            Controls.Add(new Label { Text = "CBS: valor diferido", Dock = DockStyle.Top });
            Controls.Add(textEdit_CBS_pDif);
            Controls.Add(new Label { Text = "CBS: diferimento", Dock = DockStyle.Top });
            Controls.Add(textEdit_CBS_pAliqEfet);
            Controls.Add(new Label { Text = "CBS: alíquota efetiva", Dock = DockStyle.Top });
            Controls.Add(textEdit_CBS_pRedAliq);
            Controls.Add(new Label { Text = "CBS: redução da alíquota", Dock = DockStyle.Top });
            Controls.Add(textEdit_CBS_Aliquota);
            Controls.Add(new Label { Text = "CBS: alíquota", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSMun_Valor);
            Controls.Add(new Label { Text = "IBS Município: valor", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSMun_vDevTrib);
            Controls.Add(new Label { Text = "IBS Município: tributo devolvido", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSMun_vDif);
            Controls.Add(new Label { Text = "IBS Município: valor diferido", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSMun_pDif);
            Controls.Add(new Label { Text = "IBS Município: diferimento", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSMun_pAliqEfet);
            Controls.Add(new Label { Text = "IBS Município: alíquota efetiva", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSMun_pRedAliq);
            Controls.Add(new Label { Text = "IBS Município: redução da alíquota", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSMun_Aliquota);
            Controls.Add(new Label { Text = "IBS Município: alíquota", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSUF_Valor);
            Controls.Add(new Label { Text = "IBS UF: valor", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSUF_vDevTrib);
            Controls.Add(new Label { Text = "IBS UF: tributo devolvido", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSUF_vDif);
            Controls.Add(new Label { Text = "IBS UF: valor diferido", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSUF_pDif);
            Controls.Add(new Label { Text = "IBS UF: diferimento", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSUF_pAliqEfet);
            Controls.Add(new Label { Text = "IBS UF: alíquota efetiva", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSUF_pRedAliq);
            Controls.Add(new Label { Text = "IBS UF: redução da alíquota", Dock = DockStyle.Top });
            Controls.Add(textEdit_IBSUF_Aliquota);
            Controls.Add(new Label { Text = "IBS UF: alíquota", Dock = DockStyle.Top });
            Controls.Add(textEdit_vBC);
            Controls.Add(new Label { Text = "Base de cálculo", Dock = DockStyle.Top });
            Controls.Add(textEdit_cClassTrib);
            Controls.Add(new Label { Text = "Classificação tributária (cClassTrib)", Dock = DockStyle.Top });
            Controls.Add(textEdit_CST);
            Controls.Add(new Label { Text = "CST IBS/CBS", Dock = DockStyle.Top });
        }

        /// <summary>A value the item does not hold (decimal.MinValue) shows blank.</summary>
        private static object Valor(decimal dValor)
        {
            return dValor == decimal.MinValue ? (object)null : dValor;
        }

        /// <summary>A blank field is zero.</summary>
        private static decimal Numero(TextEdit objCampo)
        {
            return decimal.TryParse(Convert.ToString(objCampo.EditValue), out decimal dValor) ? dValor : 0m;
        }

        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            textEdit_CST.Text = objItem.IBS_CBS == null ? string.Empty : objItem.IBS_CBS.CST_ID;
            textEdit_cClassTrib.Text = objItem.IBS_CBS == null ? string.Empty : objItem.IBS_CBS.cClassTrib;
            textEdit_vBC.EditValue = Valor((objItem.IBS_CBS == null ? decimal.MinValue : objItem.IBS_CBS.gIBSCBS_vBC));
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

        public void Atualizar_Dados(Gravacao.Dados objDados)
        {
            objDados.IBSCBS_CST = textEdit_CST.Text.Trim();
            objDados.IBSCBS_cClassTrib = textEdit_cClassTrib.Text.Trim();
            objDados.IBSCBS_vBC = Numero(textEdit_vBC);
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

        public void Bloquear(bool bBloquear)
        {
            foreach (TextEdit objCampo in new[] { textEdit_CST, textEdit_cClassTrib, textEdit_vBC, textEdit_IBSUF_Aliquota, textEdit_IBSUF_pRedAliq, textEdit_IBSUF_pAliqEfet, textEdit_IBSUF_pDif, textEdit_IBSUF_vDif, textEdit_IBSUF_vDevTrib, textEdit_IBSUF_Valor, textEdit_IBSMun_Aliquota, textEdit_IBSMun_pRedAliq, textEdit_IBSMun_pAliqEfet, textEdit_IBSMun_pDif, textEdit_IBSMun_vDif, textEdit_IBSMun_vDevTrib, textEdit_IBSMun_Valor, textEdit_CBS_Aliquota, textEdit_CBS_pRedAliq, textEdit_CBS_pAliqEfet, textEdit_CBS_pDif, textEdit_CBS_vDif, textEdit_CBS_vDevTrib, textEdit_CBS_Valor })
            {
                objCampo.Properties.ReadOnly = bBloquear;
                objCampo.TabStop = !bBloquear;
            }
        }

        /// <summary>Effective rates, deferred values and tax values are calculated: read only.</summary>
        public void Travar_Calculados()
        {
            foreach (TextEdit objCampo in new[] { textEdit_IBSUF_pAliqEfet, textEdit_IBSUF_vDif, textEdit_IBSUF_Valor, textEdit_IBSMun_pAliqEfet, textEdit_IBSMun_vDif, textEdit_IBSMun_Valor, textEdit_CBS_pAliqEfet, textEdit_CBS_vDif, textEdit_CBS_Valor })
            {
                objCampo.Properties.ReadOnly = true;
                objCampo.TabStop = false;
            }
        }

        /// <summary>The returned tax (DevTrib) is shown only; the item does not record it here: read only.</summary>
        public void Travar_Nao_Gravados()
        {
            foreach (TextEdit objCampo in new[] { textEdit_IBSUF_vDevTrib, textEdit_IBSMun_vDevTrib, textEdit_CBS_vDevTrib })
            {
                objCampo.Properties.ReadOnly = true;
                objCampo.TabStop = false;
            }
        }
    }
}
