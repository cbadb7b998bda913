/*
 * Shows a note's saved delivery location in the read-only editors built by InitializeComponent.
 * Carregar copies each field of the note's Entrega_Gravado into its editor.
 */
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Geral_Entrega : XtraUserControl
    {
        public uscNota_Fiscal_Propria_Geral_Entrega()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overwrites every editor on each call, so a later call with another note replaces the
        /// earlier values. A null note or a null Entrega_Gravado throws before any editor changes.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            clsNota_Fiscal_Propria_Entrega_Gravado objEntrega = objNota_Fiscal_Propria.Entrega_Gravado;

            this.checkEdit_Entrega_Diferente.Checked = objEntrega.Existe;

            this.textEdit_Identificacao.Text = objEntrega.Identificacao;
            this.textEdit_Nome.Text = objEntrega.Nome;
            this.textEdit_Endereco.Text = objEntrega.Logradouro;
            this.textEdit_Numero.Text = objEntrega.Numero;
            this.textEdit_Bairro.Text = objEntrega.Bairro;
            this.textEdit_Complemento.Text = objEntrega.Complemento;
            this.textEdit_CEP.Text = objEntrega.CEP;
            this.textEdit_Cidade.Text = objEntrega.Cidade;
            this.comboBoxEdit_UF.Text = objEntrega.UF;
            // Only the document is reformatted: Eh_Estrangeiro decides from UF and Pais, and its
            // result is passed to Formatar_Documento.
            this.textEdit_Documento.Text = UtilNota_Fiscal_Propria.Formatar_Documento(objEntrega.Documento, UtilNota_Fiscal_Propria.Eh_Estrangeiro(objEntrega.UF, objEntrega.Pais));
            this.textEdit_Pais.Text = objEntrega.Pais;
            this.textEdit_IE.Text = objEntrega.IE;
            this.textEdit_Telefone.Text = objEntrega.Telefone;
            this.textEdit_Email.Text = objEntrega.Email;
        }
    }
}
