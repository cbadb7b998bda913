// Written from its caller (uscContrato_Main, "Vigência" element, the panel it opens first): the contract's terms
// (Negocios Contrato_Vigencias) in a grid with new / edit (frmContrato_Vigencia, which nothing else opens) and delete
// (Permite_Excluir_Vigencia / Excluir_Vigencia); below, the focused term's participants
// (uscContrato_Main_Vigencias_Participantes) and consumption groups with their contracted products
// (uscContrato_Main_Vigencias_Grupo_Consumo_Rol).
using BriveVan.Negocios.Servicos.Contrato;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Reacts in a chain: focusing a term loads its participants and groups, and focusing a group
    /// loads its product list. The buttons open the term form or delete a term, then reload
    /// everything from the Contrato.
    /// </summary>
    public class uscContrato_Main_Vigencias : XtraUserControl
    {
        private Contrato myContrato;
        private GridControl gridControl_Vigencias;
        private GridView gridView_Vigencias;
        private GridControl gridControl_Grupos;
        private GridView gridView_Grupos;
        private uscContrato_Main_Vigencias_Participantes myParticipantes = new uscContrato_Main_Vigencias_Participantes();
        private uscContrato_Main_Vigencias_Grupo_Consumo_Rol myGrupo_Rol = new uscContrato_Main_Vigencias_Grupo_Consumo_Rol();

        public uscContrato_Main_Vigencias()
        {
            InitializeComponent();
            gridView_Vigencias.FocusedRowChanged += (s, e) => Carregar_Vigencia();
            gridView_Grupos.FocusedRowChanged += (s, e) => Carregar_Grupo();
        }

        public void Carregar(Contrato contrato)
        {
            myContrato = contrato;
            // RefreshDataSource repaints even when the same list object is bound again after an
            // edit. Carregar_Vigencia is called directly because the focused row may not change.
            gridControl_Vigencias.DataSource = contrato?.Vigencias?.ItemsVigencias;
            gridControl_Vigencias.RefreshDataSource();
            Carregar_Vigencia();
        }

        /// <summary>
        /// Null when no row is focused or the focused row is not a Contrato_Vigencia.
        /// </summary>
        private Contrato_Vigencia Vigencia_Selecionada => gridView_Vigencias.GetFocusedRow() as Contrato_Vigencia;

        private void Carregar_Vigencia()
        {
            Contrato_Vigencia objVigencia = Vigencia_Selecionada;
            // Groups are cleared first, so with no term or a failed load that grid stays empty;
            // the participants panel is refreshed only on success.
            gridControl_Grupos.DataSource = null;
            if (objVigencia == null) return;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // One connection serves participants, groups and each group's product list;
                // finally always detaches and closes it.
                objVigencia.Conexao = objConexao;
                objVigencia.Carregar_Participantes();
                objVigencia.Carregar_Grupos_Consumo();
                foreach (Contrato_Vigencia_Grupo_Consumo objGrupo in objVigencia.Grupos_Consumo)
                    objGrupo.Carregar_Rol();
                myParticipantes.Carregar(objVigencia);
                gridControl_Grupos.DataSource = objVigencia.Grupos_Consumo;
                gridControl_Grupos.RefreshDataSource();
                // Called explicitly so the product panel follows whichever group is focused after
                // binding.
                Carregar_Grupo();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objVigencia.Conexao = null;
                objConexao.Fechar();
            }
        }

        private void Carregar_Grupo()
        {
            // Only a focused group reloads the product panel; otherwise the panel keeps what it
            // showed.
            if (gridView_Grupos.GetFocusedRow() is Contrato_Vigencia_Grupo_Consumo objGrupo)
                myGrupo_Rol.Carregar(objGrupo);
        }

        private void Nova()
        {
            if (myContrato?.Vigencias == null) return;
            using (frmContrato_Vigencia objF = new frmContrato_Vigencia())
            {
                // The form receives the whole term collection, and the grid reloads only when the
                // form returns OK.
                objF.Novo(myContrato.Vigencias);
                if (objF.ShowDialog() == DialogResult.OK) Carregar(myContrato);
            }
        }

        private void Editar()
        {
            if (Vigencia_Selecionada == null) return;
            using (frmContrato_Vigencia objF = new frmContrato_Vigencia())
            {
                objF.Carregar(Vigencia_Selecionada);
                if (objF.ShowDialog() == DialogResult.OK) Carregar(myContrato);
            }
        }

        private void Excluir()
        {
            Contrato_Vigencia objVigencia = Vigencia_Selecionada;
            if (objVigencia == null || myContrato?.Vigencias == null) return;
            // The collection decides whether the term may go. A refusal shows its reason and
            // stops; otherwise its summary is added to the yes/no question.
            if (!myContrato.Vigencias.Permite_Excluir_Vigencia(objVigencia, out string sMotivo, out string sResumo))
            {
                Util.Mensagem.Exibir_Aviso(sMotivo);
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Excluir a vigência?\n" + sResumo) != DialogResult.Yes) return;
            // Errors are returned, not thrown, and only a successful delete reloads the grid.
            Exception objErro = myContrato.Vigencias.Excluir_Vigencia(objVigencia);
            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);
            else
                Carregar(myContrato);
        }

        /// <summary>
        /// Builds a read-only view without a group panel, with columns visible in the order given.
        /// </summary>
        private static GridView Criar_Grade(GridControl objGrid, params (string Titulo, string Campo)[] colunas)
        {
            GridView objView = new GridView();
            objGrid.MainView = objView;
            objGrid.ViewCollection.Add(objView);
            objView.GridControl = objGrid;
            objView.OptionsBehavior.Editable = false;
            objView.OptionsView.ShowGroupPanel = false;
            int i = 0;
            foreach (var (sTitulo, sCampo) in colunas)
                objView.Columns.Add(new GridColumn { Caption = sTitulo, FieldName = sCampo, Visible = true, VisibleIndex = i++ });
            return objView;
        }

        /// <summary>
        /// Buttons sit 116 pixels apart, at X 4, 120 and 236. Fill controls are added before the
        /// docked controls they share space with, so the groups grid docks 300 wide at the left
        /// with the product panel filling the rest, and the tab control fills the space under the
        /// term grid and the button bar.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Top, Height = 34 };
            int iX = 4;
            foreach (var (sTexto, acao) in new (string, Action)[] { ("Nova vigência", Nova), ("Editar", Editar), ("Excluir", Excluir) })
            {
                SimpleButton objBotao = new SimpleButton { Text = sTexto, Location = new Point(iX, 5), Size = new Size(110, 24) };
                objBotao.Click += (s, e) => acao();
                panelControl_Botoes.Controls.Add(objBotao);
                iX += 116;
            }

            gridControl_Vigencias = new GridControl { Dock = DockStyle.Top, Height = 170 };
            gridView_Vigencias = Criar_Grade(gridControl_Vigencias, ("ID", "GridCol_ID"), ("Início", "GridCol_Data_Vigencia_Inicio"),
                ("Próxima renovação", "GridCol_Data_Proxima_Renovacao"), ("Encerramento", "GridCol_Data_Vigencia_Encerramento"), ("Observações", "GridCol_Observacoes"));

            XtraTabControl xtraTabControl_Detalhes = new XtraTabControl { Dock = DockStyle.Fill };
            XtraTabPage xtraTabPage_Participantes = new XtraTabPage { Text = "Participantes" };
            XtraTabPage xtraTabPage_Grupos = new XtraTabPage { Text = "Grupos de consumo" };
            myParticipantes.Dock = DockStyle.Fill;
            xtraTabPage_Participantes.Controls.Add(myParticipantes);
            gridControl_Grupos = new GridControl { Dock = DockStyle.Left, Width = 300 };
            gridView_Grupos = Criar_Grade(gridControl_Grupos, ("Grupo", "GridCol_Nome"), ("Qtde máxima", "GridCol_Qtde_Maxima"));
            myGrupo_Rol.Dock = DockStyle.Fill;
            xtraTabPage_Grupos.Controls.Add(myGrupo_Rol);
            xtraTabPage_Grupos.Controls.Add(gridControl_Grupos);
            xtraTabControl_Detalhes.TabPages.AddRange(new XtraTabPage[] { xtraTabPage_Participantes, xtraTabPage_Grupos });

            Controls.Add(xtraTabControl_Detalhes);
            Controls.Add(gridControl_Vigencias);
            Controls.Add(panelControl_Botoes);
            Name = "uscContrato_Main_Vigencias";
            Size = new Size(846, 484);
            ResumeLayout(false);
        }
    }
}
