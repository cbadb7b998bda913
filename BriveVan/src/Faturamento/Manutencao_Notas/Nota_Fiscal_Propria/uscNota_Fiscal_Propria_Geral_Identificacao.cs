/*
 * Shows a fiscal note's identification fields, mostly read-only, and lets the user change its
 * number. Carregar fills the editors from a clsNota_Fiscal_Propria, keeps that object for
 * Alterar_Numero, and decides whether the change button is enabled. Atualizar_Objeto writes only
 * the emission and exit date-times back, and Bloquear locks or unlocks those same four editors.
 * DateTime.MinValue means "no date" both when loading and when writing back. Carregar must run
 * first, because until then the stored note is null and the button stays disabled.
 */
using BriveVan.Objetos;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Geral_Identificacao : XtraUserControl
    {
        /// <summary>
        /// Used only for the print date text, e.g. 5 March 2024 14:07 becomes "05/03/2024 14:07".
        /// </summary>
        private const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm";

        /// <summary>
        /// Raised only after a number change succeeds, so the host can reload the screen as the
        /// confirmation message promises.
        /// </summary>
        public event EventHandler Numero_Alterado;

        /// <summary>
        /// Set by Carregar; Alterar_Numero does nothing while it is null.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;

        public uscNota_Fiscal_Propria_Geral_Identificacao()
        {
            InitializeComponent();

            simpleButton_Alterar_Numero.ToolTip = "Alterar o número da nota e das duplicatas";

            simpleButton_Alterar_Numero.Click += (s, e) => Alterar_Numero();
        }

        private void Alterar_Numero()
        {
            // Repeats the button's enabled state as a guard, so a call while disabled has no
            // effect.
            if (myNota_Fiscal_Propria == null || !simpleButton_Alterar_Numero.Enabled)
                return;

            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(this.GetType().FullName + ".Alterar_Numero()"))
                return;

            string sNumero_Novo = string.Empty;

            Componentes.CALTARIXFormularios.CALTARIXFormularios fForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

            if (!fForm.CALTARIX_Exibir_Janela_TextEdit("Alterar Número", "Informe o novo número da nota fiscal:", true, ref sNumero_Novo, false))
                return;

            sNumero_Novo = sNumero_Novo.Trim();

            // The regex needs at least one digit, so an empty entry is rejected as well as
            // letters, spaces inside the number, or more than 10 characters.
            if (sNumero_Novo.Length > 10 || !Regex.IsMatch(sNumero_Novo, "^[0-9]+$"))
            {
                Util.Mensagem.Exibir_Aviso("Informe o número novo, só com números e até 10 dígitos.");
                return;
            }

            // Zero padding is only for the confirmation text, e.g. "123" shows as "0000000123";
            // the unpadded trimmed value is what goes to Alterar_Numero below.
            string sNumero_Formatado = sNumero_Novo.PadLeft(10, '0');
            string sNumero_Original = (myNota_Fiscal_Propria.Numero ?? string.Empty).Trim();

            DialogResult dResultado_Mensagem = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Confirma alteração do número da nota fiscal e de suas duplicatas?" + "\n\nDE: " + sNumero_Original
                + "\nPARA: " + sNumero_Formatado + "\n\nA tela será recarregada. O que foi digitado e não foi salvo nas abas será perdido.");

            // Only an explicit No cancels; any other result goes ahead.
            if (dResultado_Mensagem == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            var fRetorno = Nota_Fiscal_Propria_Ajustes.Alterar_Numero(myNota_Fiscal_Propria, sNumero_Novo);

            // On failure it returns before the toast and before Numero_Alterado is raised.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(fRetorno))
                return;

            this.CALTARIX_Exibir_Toast("Número alterado com sucesso.", 2);

            Numero_Alterado?.Invoke(this, EventArgs.Empty);
        }

        public void Bloquear(bool bBloquear)
        {
            // Only the date and time editors are passed; the other fields keep the read-only
            // setting from the designer.
            UtilNota_Fiscal_Propria.Travar(bBloquear, dateEdit_Emissao, timeEdit_Emissao, dateEdit_Saida, timeEdit_Saida);
        }

        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // An empty date editor gives DateTime.MinValue here.
            objNota_Fiscal_Propria.Data_Emissao = Montar_Data_Hora(dateEdit_Emissao, timeEdit_Emissao);
            objNota_Fiscal_Propria.Data_Saida = Montar_Data_Hora(dateEdit_Saida, timeEdit_Saida);
        }

        /// <summary>
        /// Read only inside Carregar, so it must be set before Carregar to keep the button
        /// disabled.
        /// </summary>
        public bool Somente_Consulta { get; set; }

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The ?? only covers a null text; Filial itself must not be null.
            textEdit_Filial.Text = objNota_Fiscal_Propria.Filial.Codigo_Fantasia_CNPJ ?? "";

            textEdit_Numero.Text = string.IsNullOrWhiteSpace(
                objNota_Fiscal_Propria.Numero) ? "SEM NÚMERO" : objNota_Fiscal_Propria.Numero.Trim();

            myNota_Fiscal_Propria = objNota_Fiscal_Propria;

            simpleButton_Alterar_Numero.Enabled = Nota_Fiscal_Propria_Ajustes.Permite_Alterar_Numero(objNota_Fiscal_Propria) && !Somente_Consulta;

            textEdit_Status.Text = Pegar_Texto_Status(objNota_Fiscal_Propria);

            Exibir_Data_Hora(dateEdit_Emissao, timeEdit_Emissao, objNota_Fiscal_Propria.Data_Emissao);
            Exibir_Data_Hora(dateEdit_Saida, timeEdit_Saida, objNota_Fiscal_Propria.Data_Saida);

            textEdit_Impressao.Text = Formatar_Data_Hora(objNota_Fiscal_Propria.Data_Impressao);

            textEdit_CFOPs.Text = objNota_Fiscal_Propria.CFOPs_Consolidados;
        }

        private string Pegar_Texto_Status(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            switch (objNota_Fiscal_Propria.Situacao)
            {
                case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao:
                    return "Aguardando Impressão";

                // A printed note is shown as "Autorizada" when it has an electronic note carrying
                // a non-blank authorization protocol number.
                case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa:

                    bool bAutorizada = objNota_Fiscal_Propria.Nota_Fiscal_Eletronica != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Propria.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao);

                    return bAutorizada ? "Autorizada" : "Impressa";

                case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada:
                    return "Cancelada";
                case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Devolvida_Com_NF_Cliente:
                    return "Devolvida com NF do Cliente";

                default: return "Desconhecido";
            }
        }

        private void Exibir_Data_Hora(DateEdit objData, TimeEdit objHora, DateTime dData)
        {
            // MinValue clears both editors instead of showing year 0001.
            if (dData == DateTime.MinValue)
            {
                objData.EditValue = null;
                objHora.EditValue = null;

                return;
            }

            objData.EditValue = dData.Date;
            // The time editor gets the full value and uses only its time part.
            objHora.EditValue = dData;
        }

        private DateTime Montar_Data_Hora(DateEdit objData, TimeEdit objHora)
        {
            if (objData.EditValue == null)
                return DateTime.MinValue;

            // A date with an empty time becomes midnight, e.g. 05/03/2024 with no time gives
            // 05/03/2024 00:00.
            TimeSpan tsHora = objHora.EditValue == null ? TimeSpan.Zero : objHora.Time.TimeOfDay;

            return objData.DateTime.Date.Add(tsHora);
        }

        private string Formatar_Data_Hora(DateTime dData)
        {
            if (dData == DateTime.MinValue)
                return string.Empty;

            return dData.ToString(cntFormato_Data_Hora);
        }
    }
}
