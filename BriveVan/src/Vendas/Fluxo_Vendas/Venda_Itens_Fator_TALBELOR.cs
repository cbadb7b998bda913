/*
 * Shows the open document's Fator de Acréscimo in a read-only box placed in the items layout
 * beside an anchor item, and lets the user change it. Atualizar reads the text and an alert flag
 * from the document and paints them through Mostrar. Alterar loads the registered factors and
 * offers them in a combo dialog. After confirmation it applies the chosen factor and lists the
 * items the document did not reprice. Both methods fetch the document through the delegate on each
 * call and do nothing useful without one. Ativo mirrors the static Especifico_TALBELOR flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.Vendas;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using static BriveVan.Util;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    //
    // Caixinha de leitura do Fator de Acréscimo na tela de itens do documento, com a troca do fator.
    //
    public class Venda_Itens_Fator_TALBELOR<TItem> where TItem : class
    {
        private readonly TextEdit myCampo;
        private readonly Func<Venda_Documento<TItem>> myDocumento;

        /// <param name="layout">LayoutControl da tela de itens</param>
        /// <param name="ancora">Item de layout ao lado do qual a caixinha entra</param>
        /// <param name="posicao">Posição da caixinha em relação à âncora</param>
        public Venda_Itens_Fator_TALBELOR(LayoutControl layout, LayoutControlItem ancora, InsertType posicao, Func<Venda_Documento<TItem>> documento)
        {
            myDocumento = documento;

            // The box is read-only and out of the tab order, so its value changes only through
            // Mostrar.
            myCampo = new TextEdit() { Name = "textEdit_TALBELOR_Fator_Acrescimo", TabStop = false };
            myCampo.Properties.ReadOnly = true;

            // Taking the layout as StyleController gives the box the same look as the other
            // editors in the layout.
            myCampo.StyleController = layout;

            LayoutControlGroup objGrupo = ancora.Parent as LayoutControlGroup;

            // The anchor must sit directly in a LayoutControlGroup; otherwise construction fails
            // with an error naming the anchor instead of leaving the box unplaced.
            if (objGrupo == null)
            {
                throw new InvalidOperationException("O item de layout " + ancora.Name + " não está num LayoutControlGroup.");
            }

            objGrupo.AddItem("Fator de Acréscimo:", myCampo, ancora, posicao);
        }

        public static bool Ativo => Venda_Documento<TItem>.Especifico_TALBELOR;

        /// <summary> Lê o fator do documento aberto e mostra. Sem documento, não mostra nada. </summary>
        public void Atualizar()
        {
            Venda_Documento<TItem> objDocumento = myDocumento();

            // With no document the box is cleared and shown without alert styling.
            if (objDocumento == null)
            {
                Mostrar(string.Empty, false);
                return;
            }

            Exception objErro = objDocumento.TALBELOR_Texto_Fator(out string r_sTexto, out bool r_bAlerta);

            // A read failure is shown inside the box itself as alert text, not as a dialog.
            if (objErro != null)
            {
                Mostrar("Não foi possível ler o fator: " + objErro.Message, true);
                return;
            }

            Mostrar(r_sTexto, r_bAlerta);
        }

        private void Mostrar(string sTexto, bool bAlerta)
        {
            myCampo.EditValue = sTexto;
            myCampo.ToolTip = sTexto;

            //
            // Alerta: texto em vermelho de atenção e em negrito.
            //
            FontStyle aFonte = bAlerta ? FontStyle.Bold : FontStyle.Regular;

            // The critical color is always assigned and UseForeColor decides whether it is
            // applied, so clearing the alert falls back to the skin's default color.
            myCampo.Properties.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
            myCampo.Properties.Appearance.Options.UseForeColor = bAlerta;
            myCampo.Properties.Appearance.FontStyleDelta = aFonte;

            // The same style is also set on the read-only appearance, because the box is always
            // read-only.
            myCampo.Properties.AppearanceReadOnly.ForeColor = DXSkinColors.ForeColors.Critical;
            myCampo.Properties.AppearanceReadOnly.Options.UseForeColor = bAlerta;
            myCampo.Properties.AppearanceReadOnly.FontStyleDelta = aFonte;
        }

        /// <summary>
        ///  Troca o Fator de Acréscimo do documento.
        /// </summary>
        public bool Alterar()
        {
            Venda_Documento<TItem> objDocumento = myDocumento();

            if (objDocumento == null)
            {
                return false;
            }

            Exception objErro = objDocumento.TALBELOR_Fatores(out List<Venda_Documento<TItem>.TALBELOR_Fator> lstFatores);

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return false;
            }

            if (lstFatores.Count == 0)
            {
                Mensagem.Exibir_Aviso("Não há Fator de Acréscimo cadastrado.");
                return false;
            }

            // Each option is keyed by the factor ID as text, and that key is matched back to the
            // factor after the dialog closes.
            List<Dicionario> lstOpcoes = lstFatores.Select(f => new Dicionario(f.ID.ToString(), f.Texto)).ToList();

            CALTARIXFormularios objCombo = new CALTARIXFormularios();
            // Cancelling the dialog or closing it with no choice returns false without changing
            // anything.
            if (!objCombo.CALTARIX_Exibir_Janela_ComboBoxEdit("Alterar Fator de Acréscimo", "Escolha o Fator de Acréscimo do documento:", true, lstOpcoes, out Dicionario objEscolhido) || objEscolhido == null)
            {
                return false;
            }

            // If no factor matches the returned key, objFator is null and the method stops before
            // asking for confirmation.
            Venda_Documento<TItem>.TALBELOR_Fator objFator = lstFatores.FirstOrDefault(f => f.ID.ToString() == objEscolhido.Chave);

            if (objFator == null ||
                Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o Fator de Acréscimo " + objFator.Texto + "?" +
                                                 "\n\n" +
                                                 "Os preços dos itens são refeitos pelo novo fator, mantendo o desconto de cada um. Itens faturados, cancelados ou convertidos ficam como estão.") != DialogResult.Yes)
            {
                return false;
            }

            Trabalho.Iniciar(true);

            // lstBloqueados holds texts for items the document left unrepriced; their presence
            // does not turn the change into a failure.
            objErro = objDocumento.TALBELOR_Alterar_Fator(objFator.ID, out List<string> lstBloqueados);

            Trabalho.Descansar();

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return false;
            }

            if (lstBloqueados.Count > 0)
            {
                Mensagem.Exibir_Aviso("Fator de Acréscimo trocado para " + objFator.Texto + ", com estas exceções:" + "\n\n" + String.Join("\n", lstBloqueados));
            }

            // Returns true only when the factor was changed, even if some items were left as they
            // were; every earlier exit returns false.
            return true;
        }
    }
}
