/*
 * Modal dialog that captures an amount and the month from which it applies. The constructor
 * pre-fills the suggested date and routes the save button to Confirmar. Confirmar checks the date,
 * builds the value object and closes the dialog with OK, and only then can the caller read Valor.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Objetos.CALTARIXAdmin;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos
{
    /// <summary>Armazena o valor a vigorar a partir de uma competência.</summary>
    public partial class frmCALTARIX_Contrato_Evento_Valor : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Remains null unless Confirmar gets past its date check, so callers should read it only
        /// after an OK result.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Evento_Valor Valor { get; private set; }

        public frmCALTARIX_Contrato_Evento_Valor(DateTime dInicio_Sugerido)
        {
            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Confirmar);
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            dateEdit_Inicio.DateTime = dInicio_Sugerido;
            Shown += (s, e) => textEdit_Valor.Focus();
        }

        private void Confirmar()
        {
            // Rejects an empty or MinValue date and keeps the form open for correction.
            if (dateEdit_Inicio.EditValue == null || dateEdit_Inicio.DateTime == DateTime.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Informe a competência em que o valor começa.");
                return;
            }
            // The date passes through Competencia, the amount conversion is given 0 as its
            // default, and the notes are trimmed.
            Valor = new clsCALTARIX_Admin_Contrato_Evento_Valor
            {
                Inicio = Cadastro_Contrato_Evento.Competencia(dateEdit_Inicio.DateTime),
                Valor = textEdit_Valor.CALTARIX_ToDecimal(0M),
                Observacoes = textEdit_Observacoes.Text.Trim()
            };
            // DialogResult is set before Close so that a ShowDialog caller receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
