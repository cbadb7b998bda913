// Written from its callers (the IBS/CBS group panels that uscNF_Propria_Item_IBSCBS_gIBSCBS docks: gIBSUF,
// gCBS, gTribRegular, gIBSCredPres, gCBSCredPres, gTribCompraGov): what those panels share, the rule of the
// one panel of the set that stands in the first commit (uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun): percent
// fields take four decimals, amounts two with thousand groups; a required field must be above zero; an
// optional group's fields are editable and required only while its box is ticked, and unticked they are
// read-only, set to 0 and left out of the validation.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public abstract class uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo : XtraUserControl
    {
        private readonly System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        protected readonly CALTARIXValidacao caltarixValidacao;
        private readonly Dictionary<CheckEdit, List<TextEdit>> myGrupos = new Dictionary<CheckEdit, List<TextEdit>>();
        private int myTopo = 8;

        protected uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo(string sTitulo)
        {
            caltarixValidacao = new CALTARIXValidacao(components);
            this.AutoScroll = true;
            this.Size = new Size(1101, 552);
            this.Controls.Add(new LabelControl { Text = sTitulo, Location = new Point(8, myTopo), AutoSizeMode = LabelAutoSizeMode.Horizontal });
            myTopo += 28;
        }

        /// <summary>An optional group: a tick box whose fields follow it.</summary>
        protected CheckEdit Grupo(string sNome, string sTexto)
        {
            CheckEdit objGrupo = new CheckEdit { Name = "checkEdit_" + sNome, Location = new Point(8, myTopo), Size = new Size(500, 20) };
            objGrupo.Properties.Caption = sTexto;
            this.Controls.Add(objGrupo);
            myTopo += 26;
            myGrupos[objGrupo] = new List<TextEdit>();
            objGrupo.EditValueChanged += (s, e) => Ajustar_Grupo(objGrupo);
            return objGrupo;
        }

        /// <summary>A field of the group; a numeric one is a percent (four decimals) or an amount (two).</summary>
        protected TextEdit Campo(string sNome, string sTexto, bool bPercentual, bool bObrigatorio = true, CheckEdit objGrupo = null, bool bNumerico = true)
        {
            int iRecuo = objGrupo == null ? 8 : 28;
            this.Controls.Add(new LabelControl { Text = sTexto, Location = new Point(iRecuo, myTopo + 3) });
            TextEdit objCampo = new TextEdit { Name = "textEdit_" + sNome, Location = new Point(460, myTopo), Size = new Size(150, 20) };
            this.Controls.Add(objCampo);
            myTopo += 26;
            if (bNumerico)
                objCampo.CALTARIX_Ajustar_Campo_Numerico(true, bPercentual ? "##0.0000" : "#,###,###,##0.00");
            if (objGrupo != null)
            {
                myGrupos[objGrupo].Add(objCampo);
                objCampo.Tag = bObrigatorio;
                Ajustar_Grupo(objGrupo);
            }
            else if (bObrigatorio && bNumerico)
                caltarixValidacao.CALTARIX_Adicionar_Controle(objCampo, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
            else if (bObrigatorio)
                caltarixValidacao.CALTARIX_Adicionar_Controle(objCampo, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            return objCampo;
        }

        private void Ajustar_Grupo(CheckEdit objGrupo)
        {
            foreach (TextEdit objCampo in myGrupos[objGrupo])
            {
                objCampo.ReadOnly = !objGrupo.Checked;
                if (objGrupo.Checked && (bool)objCampo.Tag)
                    caltarixValidacao.CALTARIX_Adicionar_Controle(objCampo, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
                else if (!objGrupo.Checked)
                {
                    objCampo.EditValue = 0m;
                    caltarixValidacao.CALTARIX_Remover_Controle(objCampo);
                }
            }
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
