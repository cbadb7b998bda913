using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Modal window of uscNota_Fiscal_Propria_Referenciar (the references block of the NF-e tab and
    /// the items grid's "import from a note"): OK when the panel referenced or selected a document,
    /// Cancel when it was closed. The Selecao_* values are the panel's.
    /// </summary>
    public class frmNota_Fiscal_Propria_Referenciar : DevExpress.XtraEditors.XtraForm
    {
        private uscNota_Fiscal_Propria_Referenciar myUscReferenciar = new uscNota_Fiscal_Propria_Referenciar();

        public frmNota_Fiscal_Propria_Referenciar()
        {
            Text = "Referenciar Documento";
            Name = "frmNota_Fiscal_Propria_Referenciar";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(900, 500);

            myUscReferenciar.Dock = DockStyle.Fill;
            Controls.Add(myUscReferenciar);

            // The panel leaves closing to its host.
            myUscReferenciar.Referenciou += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            myUscReferenciar.Fechou += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        public string Selecao_Chave_Avulsa => myUscReferenciar.Selecao_Chave_Avulsa;
        public string Selecao_Origem => myUscReferenciar.Selecao_Origem;
        public string Selecao_Origem_Texto => myUscReferenciar.Selecao_Origem_Texto;
        public string Selecao_Numero => myUscReferenciar.Selecao_Numero;
        public DateTime? Selecao_Emissao => myUscReferenciar.Selecao_Emissao;
        public int Selecao_ID => myUscReferenciar.Selecao_ID;
        public string Selecao_Descricao => myUscReferenciar.Selecao_Descricao;

        public void Carregar(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal, Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo eGrupo_Referencia)
        {
            myUscReferenciar.Carregar(objNota_Fiscal, eGrupo_Referencia);
        }

        public void Carregar_Selecao(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            myUscReferenciar.Carregar_Selecao(objNota_Fiscal);
        }

        public void Carregar_Memoria(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo eGrupo_Referencia)
        {
            myUscReferenciar.Carregar_Memoria(eGrupo_Referencia);
        }
    }
}
