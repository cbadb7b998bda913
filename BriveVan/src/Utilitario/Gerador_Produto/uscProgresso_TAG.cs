/*
 * Shows the generator's final TAG and the current stage, and lets the user copy the TAG or paste a
 * new one. Pasting prefills a dialog from the clipboard and passes the confirmed text to
 * Gerador.Aplicar_TAG while a busy indicator is shown. It then reports the stop reason or partial
 * progress, plus any alerts. TAG_Aplicada is raised after every confirmed dialog, even when
 * applying threw, so the host can rebuild its views. The label and text box are set only at
 * construction.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Negocios.Gerador_Produto;

namespace BriveVan.Utilitario.Gerador_Produto
{
    public partial class uscProgresso_TAG : UserControl
    {
        #region Inicialização
        public event EventHandler<EventArgs> TAG_Aplicada;
        private Gerador myGerador;
                
        /// <summary>
        /// The placeholders are the current stage and the total number of attributes.
        /// </summary>
        private const String cntEtapa = "Etapa {0} de {1}";

        public uscProgresso_TAG(Gerador gerador)
        {
            // Define o gerador.
            myGerador = gerador;

            // Inicializa.
            InitializeComponent();
            Inicializar_Componentes();

            // Liga os eventos.
            simpleButton_Copiar.Click += (s, e) => { Clipboard.SetText(textEdit_TAG.Text); };
            simpleButton_Colar.Click += (s, e) => { Colar_TAG(); };
        }

        private void Colar_TAG()
        {
            // Obtém a TAG da área de transferência quando for um número inteiro ou X.XXX.XXXX.
            String myTAG = String.Empty;
            // Only text made of digits and dots prefills the field, and anything else leaves it
            // empty. A busy clipboard raises ExternalException, which is ignored so the user can
            // still type the TAG.
            try { if (Clipboard.ContainsText() && Regex.IsMatch(Clipboard.GetText().Trim(), @"^[0-9.]+$")) myTAG = Clipboard.GetText().Trim(); }
            catch (System.Runtime.InteropServices.ExternalException) { }

            // Abrir a janela para solicitar a TAG.
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios form = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // Cancelling returns without applying anything or raising TAG_Aplicada.
            if (!form.CALTARIX_Exibir_Janela_TextEdit("Colar TAG", "Cole, digite ou leia a TAG da configuração. O assistente recomeça do zero e avança até onde a TAG permitir.", true, ref myTAG, false)) return;

            Gerador.clsAplicacao_TAG apl = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                // If this throws, apl stays null, so no summary is shown, but the event still
                // fires.
                apl = myGerador.Aplicar_TAG(myTAG);
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // Descansar is repeated here so the busy state also ends on failure.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }

            // Informa ao usuário caso algum atributo não tenha sido preenchido.
            if (apl != null)
            {
                var men = new System.Text.StringBuilder();
                // The stop reason takes priority over the partial-progress note, and alerts are
                // added in either case.
                if (!apl.Motivo_Parada.IsNullOrWhiteSpace()) men.AppendLine(apl.Motivo_Parada);
                else if (!myGerador.Todos_Atributos_Preenchidos) men.AppendLine(string.Format("A TAG foi aplicada até a etapa {0} de {1}. Continue pela tela.", myGerador.Preenchimento.Count, myGerador.Atributos.Count));
                if (apl.Alertas.Count > 0)
                {
                    men.AppendLine(); men.AppendLine("Alertas:");
                    foreach (var a in apl.Alertas) men.AppendLine(a);
                }
                if (!men.ToString().IsNullOrWhiteSpace()) Util.Mensagem.Exibir_Aviso(men.ToString().Trim(), this);
            }

            // Dispara o evento.
            TAG_Aplicada?.Invoke(this, EventArgs.Empty);
        }

        private void Inicializar_Componentes()
        {
            textEdit_TAG.Text = myGerador.TAG_Final;
            // The stage shown is the fill count plus one, so 2 of 5 filled shows "Etapa 3 de 5".
            if (!myGerador.Todos_Atributos_Preenchidos) labelControl_Etapa.Text = string.Format(cntEtapa, myGerador.Preenchimento.Count + 1, myGerador.Atributos.Count);
            else labelControl_Etapa.Text = "Etapas Concluídas";
        }
        #endregion
    }
}
