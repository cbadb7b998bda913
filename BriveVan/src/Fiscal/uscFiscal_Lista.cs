// Written from its callers: the list panels of the Fiscal screens that stand in no part (frmApuracao_Impostos_Detalhe's
// documents and items, frmManutencao_FCI's list, frmMapa_Fiscal's lists, the three pre-invoice stages of Pre_DFe,
// frmRepositorio_XML's own-invoice and voiding lists) are each asked to Criar_Ribbon and Carregar, and share the shape
// of the built uscApuracao_Impostos_Detalhe_Tributo_NCM: a strip with the grid options and refresh above a read-only
// grid, filled from the first table of the procedure named by the panel's own class (sp_<class>_Carregar) with the
// parameters its filter gives; on the ribbon the panel's own buttons, then Fechar.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Fiscal
{
    [ToolboxItem(false)]
    public abstract class uscFiscal_Lista : XtraUserControl
    {
        protected readonly PanelControl panelControl_Filtros = new PanelControl { Dock = DockStyle.Top, Height = 36, Name = "panelControl_Filtros" };
        protected readonly GridControl gridControl_Lista = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Lista" };
        protected readonly GridView gridView_Lista = new GridView();
        private readonly CALTARIXOpcoesGridView caltarixOpcoesGridView_Lista = new CALTARIXOpcoesGridView { Dock = DockStyle.Right, Width = 367, Name = "caltarixOpcoesGridView_Lista" };
        private readonly SimpleButton simpleButton_Atualizar = new SimpleButton { Dock = DockStyle.Left, Width = 90, Text = "Atualizar", Name = "simpleButton_Atualizar" };

        protected uscFiscal_Lista()
        {
            gridControl_Lista.MainView = gridView_Lista;
            gridView_Lista.GridControl = gridControl_Lista;
            gridView_Lista.OptionsBehavior.Editable = false;
            gridView_Lista.OptionsView.ColumnAutoWidth = false;
            panelControl_Filtros.Controls.Add(caltarixOpcoesGridView_Lista);
            panelControl_Filtros.Controls.Add(simpleButton_Atualizar);
            Controls.Add(gridControl_Lista);
            Controls.Add(panelControl_Filtros);

            caltarixOpcoesGridView_Lista.CALTARIX_GridView_Controlado = gridView_Lista;
            caltarixOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Lista.CALTARIX_Exibir_Botao_Processar = false;

            simpleButton_Atualizar.Click += (s, e) => Carregar();
        }

        /// <summary>The procedure that lists the rows: sp_ and the panel's class name, then _Carregar.</summary>
        protected virtual string Nome_Procedimento => "sp_" + GetType().Name + "_Carregar";

        /// <summary>Adds the filter's values as the procedure's parameters; none by default.</summary>
        protected virtual void Adicionar_Parametros(Stored_Procedure objSP) { }

        /// <summary>The listing procedure with the filter's current parameters, not yet run.</summary>
        public Stored_Procedure Montar_Procedimento()
        {
            Stored_Procedure objSP = new Stored_Procedure(Nome_Procedimento);
            Adicionar_Parametros(objSP);
            return objSP;
        }

        /// <summary>Reads the rows the grid shows; by default the first table of the listing procedure.</summary>
        protected virtual DataTable Pegar_Dados(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = Montar_Procedimento();
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>Loads the grid; a failure goes to the program's error handler and leaves the grid as it was.</summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                gridControl_Lista.CALTARIX_Trabalho_Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                gridControl_Lista.DataSource = Pegar_Dados(objConexao);
                gridView_Lista.BestFitColumns();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                gridControl_Lista.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>Adds the panel's group (its own buttons) and the Fechar group; both are dropped when another view is chosen.</summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Carregar();
            Criar_Botoes(objGrupo);

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }

        /// <summary>The panel's own buttons, after refresh; none by default.</summary>
        protected virtual void Criar_Botoes(RibbonPageGroup objGrupo) { }

        /// <summary>Adds a button of the program's image list to the panel's group.</summary>
        protected static BarButtonItem Criar_Botao(RibbonPageGroup objGrupo, string sTitulo, string sNome, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32 eIcone)
        {
            return CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo, sTitulo, sNome, eIcone, eIcone);
        }

        /// <summary>A column of the focused row, or null when no row has focus.</summary>
        protected object Pegar_Valor_Focado(string sCampo)
        {
            return gridView_Lista.FocusedRowHandle < 0 ? null : gridView_Lista.GetFocusedRowCellValue(sCampo);
        }

        /// <summary>Asks the user to pick a row first when none has focus.</summary>
        protected bool Linha_Selecionada()
        {
            if (gridView_Lista.FocusedRowHandle >= 0) return true;
            Util.Mensagem.Exibir_Aviso("Selecione um registro.", this);
            return false;
        }
    }
}
