/*
 * Builds the billing explorer window where the user picks a goal scheme, year, month range and
 * salesperson, then runs a query that places a uscGR_Faturamento control in the main panel. The
 * constructor wires the ribbon buttons and filter events before Inicializar_Componentes fills the
 * combos, so selections made during start-up already run the goal handler and toolbar logic.
 * Gerenciar_Toolbar keeps Processar and Ajustes enabled only while a goal and a salesperson are
 * chosen. The last processed control is kept in a field so the customer-specific print button can
 * reuse it after Processar has run.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;

#endregion

namespace BriveVan.Consultas.GR.Faturamento
{
    public partial class frmGR_Faturamento_Explorer : RibbonForm
    {
        /// <summary>
        /// Set only by Processar; the print handler reads it, and the print group is hidden until
        /// Processar makes it visible.
        /// </summary>
        private uscGR_Faturamento myGR_Faturamento;

        public frmGR_Faturamento_Explorer()
        {
            // Events are attached before Inicializar_Componentes so that the goal selected there
            // fires ComboBoxEdit_Metas_SelectedIndexChanged and updates the year.
            InitializeComponent();
            barButtonItem_Preparar_Repositorio.ItemClick += BarButtonItem_Preparar_Repositorio_ItemClick;
            barButtonItem_Ajustes.ItemClick += BarButtonItem_Ajustes_ItemClick;
            barButtonItem_Processar.ItemClick += (s, e) => { Processar(); };
            barButtonItem_Fechar.ItemClick += (s, e) => { Close(); };
            comboBoxEdit_Metas.SelectedIndexChanged += ComboBoxEdit_Metas_SelectedIndexChanged;
            uscFiltro_Vendedor_Movimento.Mudou_Vendedor += (s, e) => { Gerenciar_Toolbar(); };
            Inicializar_Componentes();
        }

        /// <summary>
        /// Opens the adjustments dialog only when the current user passes the generic access
        /// permission check; a failed check returns without showing anything.
        /// </summary>
        private void BarButtonItem_Ajustes_ItemClick(object sender, ItemClickEventArgs e)
        {
            BriveVan._Util.Seguranca.clsRestricoes oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            oRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_GR_FATUR_LANCAR_AJUSTE");
            if (!oRestricoes.Validar(string.Empty, string.Empty, "BriveVan.Consultas.GR.Faturamento.frmGR_Faturamento_Explorer.BarButtonItem_Ajustes_ItemClick()", string.Empty, null)) return;
            oRestricoes = null;

            frmGR_Vendas_Ajuste frm = new frmGR_Vendas_Ajuste();
            frm.ShowDialog();
        }

        /// <summary>
        /// Loads the goal whose key is stored in the selected Dicionario item and copies its year
        /// into the read-only year combo, so the year always follows the chosen goal.
        /// </summary>
        private void ComboBoxEdit_Metas_SelectedIndexChanged(object sender, EventArgs e)
        {
            BriveVan.Objetos.clsGR_Meta oGR_Meta = new BriveVan.Objetos.clsGR_Meta(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            oGR_Meta.ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem);
            oGR_Meta.Carregar();
            comboBoxEdit_Ano.Text = oGR_Meta.Ano.ToString();
            // The goal's connection is closed right after loading because the object is not kept
            // beyond this handler.
            oGR_Meta.Conexao.Fechar();
            Gerenciar_Toolbar();
        }

        /// <summary>
        /// Same permission pattern as the adjustments button, with a different permission key,
        /// before opening the repository preparation dialog.
        /// </summary>
        private void BarButtonItem_Preparar_Repositorio_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region Permissoes

            BriveVan._Util.Seguranca.clsRestricoes oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            oRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_GR_FATUR_PROC_REPOSITORIO");
            if (!oRestricoes.Validar(string.Empty, string.Empty, "BriveVan.Consultas.GR.Faturamento.frmGR_Faturamento_Explorer.BarButtonItem_Preparar_Repositorio_ItemClick()", string.Empty, null)) return;
            oRestricoes = null;

            #endregion

            frmGR_Faturamento_Explorer_Processamento frm = new frmGR_Faturamento_Explorer_Processamento();
            frm.ShowDialog();
        }

        private void Processar()
        {
            // The button is already disabled without a salesperson, but this check still guards
            // direct calls.
            if (uscFiltro_Vendedor_Movimento.Vendedor == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum vendedor foi selecionado.");
                return;
            }

            // Month indexes are zero-based, so index 2 with year "2023" builds "2023-3-01 00:00",
            // the first day of March.
            DateTime oData_Inicial = DateTime.Parse(comboBoxEdit_Ano.Text + "-" + (comboBoxEdit_Mes_Inicial.SelectedIndex + 1).ToString() + "-01 00:00");
            // The first day of the final month is handed to Pegar_Periodo_Final, which derives the
            // end of the period from it.
            DateTime oData_Final = CALTARIX.Funcoes.Datas.Pegar_Periodo_Final(DateTime.Parse(comboBoxEdit_Ano.Text + "-" + (comboBoxEdit_Mes_Final.SelectedIndex + 1).ToString() + "-01 00:00"));

            // Only the ID is set on this goal object; it is created without a session and loading
            // is left to the processing control.
            BriveVan.Objetos.clsGR_Meta oGR_Meta = new BriveVan.Objetos.clsGR_Meta((BriveVan.Objetos.clsSessao)null);
            oGR_Meta.ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem);

            Util.Trabalho.Iniciar(true);
            myGR_Faturamento = new uscGR_Faturamento();
            myGR_Faturamento.GR_Meta = oGR_Meta;
            myGR_Faturamento.Data_Inicial = oData_Inicial;
            myGR_Faturamento.Data_Final = oData_Final;
            myGR_Faturamento.Vendedor = uscFiltro_Vendedor_Movimento.Vendedor;
            // The ribbon page is passed so the processing control can work with this form's
            // ribbon.
            myGR_Faturamento.RibbonPage = ribbonPage_GR;
            myGR_Faturamento.Processar();
            // The close group is hidden once results are shown.
            ribbonPageGroup_Fechar.Visible = false;

            // Only for these five customization IDs does the print group become visible, and only
            // after a query has run.
            if (Util.Logon.Empresa.ID_Customizacao == "DORVEVIA" ||
                Util.Logon.Empresa.ID_Customizacao == "BLUMENAU" ||
                Util.Logon.Empresa.ID_Customizacao == "MANAUS" ||
                Util.Logon.Empresa.ID_Customizacao == "DORVEVIA_PACAJUS" ||
                Util.Logon.Empresa.ID_Customizacao == "FABRICA_VALINHOS")
            {
                ribbonPageGroup_Dorvevia.Visible = true;
            }

            // Clearing first ensures the panel holds just the newest result control.
            xtraUserControl_Main.Controls.Clear();
            xtraUserControl_Main.Controls.Add(myGR_Faturamento);
            Util.Trabalho.Descansar();
        }

        private void Gerenciar_Toolbar()
        {
            // The null test comes second in the && so the Vendedor.ID access below only happens
            // when a salesperson exists.
            bool bEnable = comboBoxEdit_Metas.SelectedIndex >= 0 && uscFiltro_Vendedor_Movimento.Vendedor != null;
            barButtonItem_Processar.Enabled = bEnable;
            barButtonItem_Ajustes.Enabled = bEnable;

            // Reset to disabled first so that a change of goal or salesperson can turn the print
            // button back off.
            barButtonItem_Dorvevia_Imprimir_Resumo.Enabled = false;
            if (Util.Logon.Empresa.ID_Customizacao == "DORVEVIA" ||
                Util.Logon.Empresa.ID_Customizacao == "BLUMENAU" ||
                Util.Logon.Empresa.ID_Customizacao == "MANAUS" ||
                Util.Logon.Empresa.ID_Customizacao == "DORVEVIA_PACAJUS" ||
                Util.Logon.Empresa.ID_Customizacao == "FABRICA_VALINHOS")
            {
                if (bEnable)
                {
                    // A salesperson with this one fixed ID never gets the print button enabled.
                    if (uscFiltro_Vendedor_Movimento.Vendedor.ID != "CCCCCCCCCCCC")
                    {
                        barButtonItem_Dorvevia_Imprimir_Resumo.Enabled = true;
                    }
                }
            }
        }

        private void Inicializar_Componentes()
        {
            // This is a global DevExpress setting, so it affects every editor in the application,
            // not just this form.
            DevExpress.XtraEditors.WindowsFormsSettings.ScrollUIMode = DevExpress.XtraEditors.ScrollUIMode.Fluent;
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            barButtonItem_Processar.Caption = "Processar\r\nConsulta";
            barButtonItem_Processar.ImageIndex = 126;
            barButtonItem_Processar.LargeImageIndex = 126;
            // Image indexes refer to the 16 and 32 pixel collections assigned just above.
            barButtonItem_Preparar_Repositorio.Caption = "Preparar\nRepositório";
            barButtonItem_Preparar_Repositorio.ImageIndex = 10;
            barButtonItem_Preparar_Repositorio.LargeImageIndex = 10;
            barButtonItem_Ajustes.ImageIndex = 70;
            barButtonItem_Ajustes.LargeImageIndex = 70;
            barButtonItem_Fechar.ImageIndex = 2;
            barButtonItem_Fechar.LargeImageIndex = 2;

            StatusBar.Hide();

            // One connection serves both the salesperson filter and the goal list and is closed
            // once both are loaded.
            CALTARIX.ConexaoSqlClient oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            uscFiltro_Vendedor_Movimento.Permitir_Opcao_Todos = false;
            uscFiltro_Vendedor_Movimento.Carregar(oConexao);
            if (Util.Logon.Vendedor_Logado != null)
            {
                // A logged-in salesperson is preselected, and the filter stays editable only when
                // that salesperson may see other salespeople's goals.
                uscFiltro_Vendedor_Movimento.Vendedor = Util.Logon.Vendedor_Logado;
                uscFiltro_Vendedor_Movimento.Enabled = Util.Logon.Vendedor_Logado.Permitir_Acesso_Metas_Outros_Vendedores;
            }
            
            List<BriveVan.Objetos.clsGR_Meta> oLista = BriveVan.Objetos.clsGR_Meta.Pegar_Metas(oConexao);
            comboBoxEdit_Metas.Properties.BeginUpdate();
            foreach (BriveVan.Objetos.clsGR_Meta oGR_Meta in oLista)
            {
                comboBoxEdit_Metas.Properties.Items.Add(new CALTARIX.Dicionario(oGR_Meta.ID, oGR_Meta.Nome));
                // Selects each goal whose year is the current one as it is added, so the last such
                // goal wins; each selection runs the goal handler.
                if (oGR_Meta.Ano == DateTime.Now.Year) comboBoxEdit_Metas.SelectedIndex = comboBoxEdit_Metas.Properties.Items.Count - 1;
            }
            comboBoxEdit_Metas.Properties.EndUpdate();
            oConexao.Fechar();

            comboBoxEdit_Ano.Properties.BeginUpdate();
            comboBoxEdit_Ano.Properties.Items.Add(2018);
            comboBoxEdit_Ano.Properties.Items.Add(2019);
            comboBoxEdit_Ano.Properties.Items.Add(2020);
            comboBoxEdit_Ano.Properties.Items.Add(2021);
            comboBoxEdit_Ano.Properties.Items.Add(2022);
            comboBoxEdit_Ano.Properties.Items.Add(2023);
            comboBoxEdit_Ano.Properties.Items.Add(2024);
            comboBoxEdit_Ano.Properties.EndUpdate();
            // Written after the goal list, so this overrides the handler's value; they match
            // because a goal is only auto-selected for the current year.
            comboBoxEdit_Ano.Text = DateTime.Now.Year.ToString();
            comboBoxEdit_Ano.ReadOnly = true;

            comboBoxEdit_Mes_Inicial.Properties.BeginUpdate();
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("01-Janeiro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("02-Fevereiro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("03-Março");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("04-Abril");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("05-Maio");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("06-Junho");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("07-Julho");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("08-Agosto");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("09-Setembro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("10-Outubro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("11-Novembro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("12-Dezembro");
            comboBoxEdit_Mes_Inicial.Properties.EndUpdate();
            comboBoxEdit_Mes_Inicial.SelectedIndex = 0;
            comboBoxEdit_Mes_Inicial.ReadOnly = true;

            comboBoxEdit_Mes_Final.Properties.BeginUpdate();
            comboBoxEdit_Mes_Final.Properties.Items.Add("01-Janeiro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("02-Fevereiro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("03-Março");
            comboBoxEdit_Mes_Final.Properties.Items.Add("04-Abril");
            comboBoxEdit_Mes_Final.Properties.Items.Add("05-Maio");
            comboBoxEdit_Mes_Final.Properties.Items.Add("06-Junho");
            comboBoxEdit_Mes_Final.Properties.Items.Add("07-Julho");
            comboBoxEdit_Mes_Final.Properties.Items.Add("08-Agosto");
            comboBoxEdit_Mes_Final.Properties.Items.Add("09-Setembro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("10-Outubro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("11-Novembro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("12-Dezembro");
            comboBoxEdit_Mes_Final.Properties.EndUpdate();
            // The final month defaults to the previous month, e.g. in May (5) index 3 selects
            // "04-Abril"; in January it stays on "01-Janeiro".
            if (DateTime.Now.Month > 1) comboBoxEdit_Mes_Final.SelectedIndex = DateTime.Now.Month - 2;
            else comboBoxEdit_Mes_Final.SelectedIndex = 0;

            // An empty result control fills the panel until the first query runs.
            xtraUserControl_Main.Controls.Add(new uscGR_Faturamento());

            if (Util.Logon.Empresa.ID_Customizacao == "DORVEVIA" ||
                Util.Logon.Empresa.ID_Customizacao == "BLUMENAU" ||
                Util.Logon.Empresa.ID_Customizacao == "MANAUS" ||
                Util.Logon.Empresa.ID_Customizacao == "DORVEVIA_PACAJUS" ||
                Util.Logon.Empresa.ID_Customizacao == "FABRICA_VALINHOS")
            {
                barButtonItem_Dorvevia_Imprimir_Resumo.ImageOptions.Image = CALTARIX.Resources.Icones_16.Impressao_Visualizar;
                barButtonItem_Dorvevia_Imprimir_Resumo.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Impressao_Visualizar;
                // The print handler is attached only for the listed customization IDs, so for
                // others the button has no action.
                barButtonItem_Dorvevia_Imprimir_Resumo.ItemClick += BarButtonItem_Dorvevia_Imprimir_Resumo_ItemClick;
            }

            // Sets the initial button state from the selections made above.
            Gerenciar_Toolbar();
        }

        /// <summary>
        /// Sends the last processed result control to the customer-specific summary routine, with
        /// the busy indicator around the call.
        /// </summary>
        private void BarButtonItem_Dorvevia_Imprimir_Resumo_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            BriveVan._Especifico.Dorvevia.clsGR.Processar(myGR_Faturamento);
            Util.Trabalho.Descansar();
        }
    }
}
