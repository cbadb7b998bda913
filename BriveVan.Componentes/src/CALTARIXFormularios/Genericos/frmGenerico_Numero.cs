/*
 * Asks for one decimal number. The editor accepts any decimal, and Salvar, wired as the confirm
 * action, enforces the sign rules before closing with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>Asks for one number; OK refuses a negative or a zero value unless the caller allows it.</summary>
    public class frmGenerico_Numero : XtraForm
    {
        private readonly SpinEdit spinEdit_Valor = new SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Valor" };

        public string Titulo { set => Text = value; }
        public bool Permitir_Zero { get; set; } = false;
        public bool Permitir_Negativo { get; set; } = false;

        public decimal Valor
        {
            get => spinEdit_Valor.Value;
            set => spinEdit_Valor.Value = value;
        }

        public frmGenerico_Numero()
        {
            // Opening the range to the full decimal span leaves Permitir_Zero and
            // Permitir_Negativo as the only limits on the value.
            spinEdit_Valor.Properties.MinValue = decimal.MinValue;
            spinEdit_Valor.Properties.MaxValue = decimal.MaxValue;
            Controls.Add(spinEdit_Valor);
            Size = new System.Drawing.Size(320, 120);
            StartPosition = FormStartPosition.CenterParent;
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar);
        }

        private void Salvar()
        {
            // The negative check comes first, so with both flags false, -5 gets the sign warning
            // and only an exact 0 gets the zero warning; with both flags true, any value closes
            // the form.
            if (!Permitir_Negativo && Valor < 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("O valor não pode ser negativo.");
                return;
            }
            if (!Permitir_Zero && Valor == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("O valor não pode ser zero.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
