/*
 * Lets the user pick a goal scheme, year, month range and seller, then builds a uscGR_Vendas
 * control for that period and places it in the main panel. The constructor wires the ribbon
 * buttons and filter events first, then Inicializar_Componentes fills the filters from the
 * database and sets their defaults. Gerenciar_Toolbar runs whenever the scheme or the seller
 * changes, and enables Processar and Ajustes only when both are chosen. The adjustment and
 * repository buttons each check a named permission before opening their modal dialog.
 */
using CALTARIX;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Consultas.GR.Vendas {
    public partial class frmGR_Vendas_Explorer : RibbonForm {
        /// <summary>
        /// Result control shown in xtraUserControl_Main; a new instance replaces it on every
        /// Processar call.
        /// </summary>
        private uscGR_Vendas myGR_Vendas;

        public frmGR_Vendas_Explorer() {
            InitializeComponent();

            barButtonItem_Preparar_Repositorio.ItemClick += new ItemClickEventHandler(BarButtonItem_Preparar_Repositorio_ItemClick);
            barButtonItem_Ajustes.ItemClick += new ItemClickEventHandler(BarButtonItem_Ajustes_ItemClick);

            barButtonItem_Processar.ItemClick += (s, e) => {
                Processar();
            };

            barButtonItem_Fechar.ItemClick += (s, e) => {
                this.Close();
            };

            // Both filter events re-evaluate the toolbar, so the buttons follow the current scheme
            // and seller choice.
            comboBoxEdit_Metas.SelectedIndexChanged += new EventHandler(ComboBoxEdit_Metas_SelectedIndexChanged);
            uscFiltro_Vendedor_Movimento.Mudou_Vendedor += (s, e) => {
                Gerenciar_Toolbar();
            };

            // Runs after every handler is attached; its final Gerenciar_Toolbar call sets the
            // initial button state.
            Inicializar_Componentes();
        }

        #region Eventos
        /// <summary>
        /// Opens the adjustment dialog only if Validar accepts the generic access permission; on
        /// refusal it returns without showing anything. The third argument names this method for
        /// the validation.
        /// </summary>
        private void BarButtonItem_Ajustes_ItemClick(object sender, ItemClickEventArgs e) {
            clsRestricoes ListaDeRestricoes = new clsRestricoes();
            ListaDeRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_GR_VND_LANCAR_AJUSTE");

            if (!ListaDeRestricoes.Validar(string.Empty, string.Empty, "BriveVan.Consultas.GR.Vendas.frmGR_Vendas_Explorer.BarButtonItem_Ajustes_ItemClick()")) {
                return;
            }
            ListaDeRestricoes = null;

            frmGR_Vendas_Ajuste tmpForm = new frmGR_Vendas_Ajuste();
            tmpForm.ShowDialog();
        }

        /// <summary>
        /// Reads the ID from the selected Dicionario entry (added in Inicializar_Componentes with
        /// ID and Nome), loads that scheme and copies its year into the read-only Ano box, so
        /// Processar builds dates in the scheme's year. The scheme's connection is closed once the
        /// year is read.
        /// </summary>
        private void ComboBoxEdit_Metas_SelectedIndexChanged(object sender, EventArgs e) {
            clsGR_Meta tmpMeta = new clsGR_Meta(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) {
                ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem)
            };
            tmpMeta.Carregar();

            comboBoxEdit_Ano.Text = tmpMeta.Ano.ToString();
            tmpMeta.Conexao.Fechar();

            Gerenciar_Toolbar();
        }

        /// <summary>
        /// Same permission pattern as the adjustment button, using the repository processing key
        /// before opening the processing dialog.
        /// </summary>
        private void BarButtonItem_Preparar_Repositorio_ItemClick(object sender, ItemClickEventArgs e) {
            clsRestricoes ListaDeRestricoes = new clsRestricoes();
            ListaDeRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_GR_VND_PROC_REPOSITORIO");
            if (!ListaDeRestricoes.Validar(string.Empty, string.Empty, "BriveVan.Consultas.GR.Vendas.frmGR_Vendas_Explorer.BarButtonItem_Preparar_Repositorio_ItemClick()")) {
                return;
            }
            ListaDeRestricoes = null;
            new frmGR_Vendas_Explorer_Processamento().ShowDialog();
        }
        #endregion

        /// <summary>
        /// The seller check stops processing with a warning and leaves the current panel untouched.
        /// </summary>
        private void Processar() {
            if (uscFiltro_Vendedor_Movimento.Vendedor == null) {
                Util.Mensagem.Exibir_Aviso("Nenhum vendedor foi selecionado.");
                return;
            }

            // Month index is zero-based, hence the +1. Example: Ano "2023" and Mes_Inicial index 2
            // give "2023-3-01 00:00", which is 1 March 2023.
            DateTime El_Data_Inicial = DateTime.Parse(
                comboBoxEdit_Ano.Text + "-" + (comboBoxEdit_Mes_Inicial.SelectedIndex + 1).ToString() + "-01 00:00"
            );

            // Builds the first day of the final month the same way, then passes it to
            // Pegar_Periodo_Final; with index 4 the input is 1 May of the chosen year.
            DateTime El_Data_Final = CALTARIX.Funcoes.Datas.Pegar_Periodo_Final(
                System.DateTime.Parse(comboBoxEdit_Ano.Text + "-" + (comboBoxEdit_Mes_Final.SelectedIndex + 1).ToString() + "-01 00:00")
            );

            // Only the ID is set here; the scheme is not loaded before it is handed to the
            // control.
            clsGR_Meta El_Meta = new clsGR_Meta(null) {
                ID = Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem)
            };

            Util.Trabalho.Iniciar(true);
            myGR_Vendas = new uscGR_Vendas();
            myGR_Vendas.GR_Meta = El_Meta;
            myGR_Vendas.Data_Inicial = El_Data_Inicial;
            myGR_Vendas.Data_Final = El_Data_Final;
            myGR_Vendas.Vendedor = uscFiltro_Vendedor_Movimento.Vendedor;
            myGR_Vendas.RibbonPage = ribbonPage_GR;
            myGR_Vendas.Processar();

            // The Fechar group stays hidden after the first run, since this form never makes it
            // visible again.
            ribbonPageGroup_Fechar.Visible = false;
            // Clearing first removes the placeholder or the previous result, so only one
            // uscGR_Vendas sits in the panel.
            xtraUserControl_Main.Controls.Clear();
            xtraUserControl_Main.Controls.Add(myGR_Vendas);

            Util.Trabalho.Descansar();
        }

        private void Gerenciar_Toolbar() {
            // Example: a scheme selected (index 0) but no seller gives false, so both buttons are
            // disabled.
            bool Flag_Habilitar = (comboBoxEdit_Metas.SelectedIndex >= 0 && uscFiltro_Vendedor_Movimento.Vendedor != null);
            barButtonItem_Processar.Enabled = Flag_Habilitar;
            barButtonItem_Ajustes.Enabled = Flag_Habilitar;
        }

        private void Inicializar_Componentes() {
            // This is a process-wide DevExpress setting, not limited to this form.
            DevExpress.XtraEditors.WindowsFormsSettings.ScrollUIMode = DevExpress.XtraEditors.ScrollUIMode.Fluent;

            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Processar.Caption = "Processar\r\nConsulta";
            barButtonItem_Processar.ImageIndex = 126;
            barButtonItem_Processar.LargeImageIndex = 126;

            barButtonItem_Preparar_Repositorio.Caption = "Preparar\nRepositório";
            barButtonItem_Preparar_Repositorio.ImageIndex = 10;
            barButtonItem_Preparar_Repositorio.LargeImageIndex = 10;

            barButtonItem_Ajustes.ImageIndex = 70;
            barButtonItem_Ajustes.LargeImageIndex = 70;

            barButtonItem_Fechar.ImageIndex = 2;
            barButtonItem_Fechar.LargeImageIndex = 2;

            StatusBar.Hide();
            // One connection serves both the seller filter and the scheme list and is closed after
            // the list is filled.
            CALTARIX.ConexaoSqlClient El_Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            uscFiltro_Vendedor_Movimento.Permitir_Opcao_Todos = false;
            uscFiltro_Vendedor_Movimento.Carregar(El_Conexao);
            // With a logged seller, that seller is preselected and the filter stays editable only
            // if they may see other sellers' goals; without one, the filter stays enabled and
            // empty.
            if (Util.Logon.Vendedor_Logado != null) {
                uscFiltro_Vendedor_Movimento.Vendedor = Util.Logon.Vendedor_Logado;
                uscFiltro_Vendedor_Movimento.Enabled = Util.Logon.Vendedor_Logado.Permitir_Acesso_Metas_Outros_Vendedores;
            }

            List<clsGR_Meta> Lista_Metas = clsGR_Meta.Pegar_Metas(El_Conexao);
            comboBoxEdit_Metas.Properties.BeginUpdate();
            foreach (clsGR_Meta Meta in Lista_Metas) {
                comboBoxEdit_Metas.Properties.Items.Add(new Dicionario(Meta.ID, Meta.Nome));

                // Each scheme from the current year overwrites the selection, so the last one
                // wins. Example: schemes for 2022, 2023 and 2023 with the year at 2023 select the
                // third.
                if (Meta.Ano == System.DateTime.Now.Year)
                    comboBoxEdit_Metas.SelectedIndex = comboBoxEdit_Metas.Properties.Items.Count - 1;
            }
            comboBoxEdit_Metas.Properties.EndUpdate();
            El_Conexao.Fechar();

            comboBoxEdit_Ano.Properties.BeginUpdate();
            // The year list is fixed; the box is read-only, so after this default it only changes
            // through the scheme selection handler.
            comboBoxEdit_Ano.Properties.Items.Add(2018);
            comboBoxEdit_Ano.Properties.Items.Add(2019);
            comboBoxEdit_Ano.Properties.Items.Add(2020);
            comboBoxEdit_Ano.Properties.Items.Add(2021);
            comboBoxEdit_Ano.Properties.Items.Add(2022);
            comboBoxEdit_Ano.Properties.Items.Add(2023);
            comboBoxEdit_Ano.Properties.Items.Add(2024);
            comboBoxEdit_Ano.Properties.EndUpdate();
            comboBoxEdit_Ano.Text = System.DateTime.Now.Year.ToString();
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
            // Default range runs from January to the month before the current one. Example: in
            // June (month 6) the index is 4, "05-Maio"; in January both boxes stay on
            // "01-Janeiro".
            if (System.DateTime.Now.Month > 1)
                comboBoxEdit_Mes_Final.SelectedIndex = (System.DateTime.Now.Month - 2);
            else
                comboBoxEdit_Mes_Final.SelectedIndex = 0;

            // Empty placeholder control shown until the first Processar replaces it.
            xtraUserControl_Main.Controls.Add(new uscGR_Vendas());
            Gerenciar_Toolbar();
        }
    }
}
