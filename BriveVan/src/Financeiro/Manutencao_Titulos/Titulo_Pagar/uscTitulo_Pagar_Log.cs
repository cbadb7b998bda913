/*
 * Shows, for a payable title, who created it and who last changed it, each as a labelled row
 * holding a session detail control. The constructor builds both rows once. Novo hides them for a
 * title not yet saved. Carregar shows each row only when the title header carries a session ID for
 * it, and fills the session and date from that same header. Carregar reports failure through its
 * return value, so the caller must check it.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    /// <summary>
    /// "Log" tab of the payable title (frmTitulo_Pagar): who created and who last changed the title, and
    /// when, as uscTitulo_Receber_Log shows it for receivable titles.
    /// </summary>
    public class uscTitulo_Pagar_Log : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Title last passed to Novo or Carregar; Carregar reads its Cabecalho.Titulo.
        /// </summary>
        private Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar myTitulo_Pagar;
        private bool myEditavel = false;

        /// <summary>
        /// The session detail controls are created with the fields so the constructor can hand them
        /// to Criar_Linha before any other setup.
        /// </summary>
        private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Criacao = new Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe { Dock = DockStyle.Fill, Name = "caltarixSessaoDetalhe_Criacao" };
        private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao = new Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe { Dock = DockStyle.Fill, Name = "caltarixSessaoDetalhe_Alteracao" };
        private Panel panel_Criado_Por;
        private Panel panel_Alterado_Por;

        public uscTitulo_Pagar_Log(bool bEditavel)
        {
            myEditavel = bEditavel;
            // WinForms docks the last-added top-docked row first, at the top, so adding Alterado
            // Por before Criado Por puts Criado Por above it.
            panel_Alterado_Por = Criar_Linha("Alterado Por:", caltarixSessaoDetalhe_Alteracao);
            panel_Criado_Por = Criar_Linha("Criado Por:", caltarixSessaoDetalhe_Criacao);
            Name = "uscTitulo_Pagar_Log";
        }

        /// <summary>
        /// Builds one 26-pixel top-docked row, adds it to this control and returns it so visibility
        /// can be toggled. The given control is added before the label because docking runs in
        /// reverse collection order: the label takes its 75 pixels on the left first, and the fill
        /// control gets what remains.
        /// </summary>
        private Panel Criar_Linha(string sTexto, Control objControle)
        {
            Panel objLinha = new Panel { Dock = DockStyle.Top, Height = 26, Padding = new Padding(5, 3, 5, 3) };
            objLinha.Controls.Add(objControle);
            objLinha.Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = sTexto, Dock = DockStyle.Left, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None, Width = 75 });
            Controls.Add(objLinha);
            return objLinha;
        }

        /// <summary>
        /// A new title has no creation or change yet: both lines are hidden.
        /// </summary>
        public void Novo(Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            myTitulo_Pagar = titulo;
            panel_Criado_Por.Visible = false;
            panel_Alterado_Por.Visible = false;
        }

        /// <summary>
        /// Errors are returned, not thrown.
        /// </summary>
        public Exception Carregar(Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            try
            {
                myTitulo_Pagar = titulo;
                // A null title or header throws here, and the catch returns that exception.
                BriveVan.Objetos.clsTitulo_Pagar objTitulo = myTitulo_Pagar.Cabecalho.Titulo;

                // A line is shown only when its session ID is set and not "0".
                panel_Criado_Por.Visible = !objTitulo.Sessao_Criacao_ID.IsNullOrWhiteSpace() && objTitulo.Sessao_Criacao_ID != "0";
                // The session detail is filled only when the row shows, so a hidden row keeps its
                // earlier values.
                if (panel_Criado_Por.Visible)
                {
                    caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = objTitulo.Sessao_Criacao;
                    caltarixSessaoDetalhe_Criacao.CALTARIX_Data = objTitulo.Data_Criacao;
                }

                // Same rule for the last change: a title never edited has a null, blank or "0" ID,
                // so only Criado Por shows.
                panel_Alterado_Por.Visible = !objTitulo.Sessao_Alteracao_ID.IsNullOrWhiteSpace() && objTitulo.Sessao_Alteracao_ID != "0";
                if (panel_Alterado_Por.Visible)
                {
                    caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = objTitulo.Sessao_Alteracao;
                    caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = objTitulo.Data_Alteracao;
                }
                // Null means success.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
