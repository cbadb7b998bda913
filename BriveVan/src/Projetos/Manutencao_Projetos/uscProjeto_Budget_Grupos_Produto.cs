// Written from its caller uscProjeto_Budget_Grupos: no part holds the budget group's material tab. Like its sibling
// uscProjeto_Budget_Grupos_Livre it lists the entries of one budget group (@prjbd_id), here the products, through
// sp_uscProjeto_Budget_Grupos_Produto_Atualizar_Grid; the list is read-only, its planned and actual values come from the
// documents that feed the group. CALTARIX_Atualizou_Valores is the sibling's notice for the group grid to reload.
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public class uscProjeto_Budget_Grupos_Produto : UserControl
    {
#pragma warning disable CS0067 // raised by the editable sibling; the material list is read-only
        public event EventHandler<EventArgs> CALTARIX_Atualizou_Valores;
#pragma warning restore CS0067
        public string ID { get; set; } = string.Empty;

        private readonly GridControl gridControl_Produto = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Produto" };
        private readonly GridView gridView_Produto;

        public uscProjeto_Budget_Grupos_Produto()
        {
            gridView_Produto = new GridView(gridControl_Produto);
            gridControl_Produto.MainView = gridView_Produto;
            gridView_Produto.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });
            Controls.Add(gridControl_Produto);
        }

        public void Carregar()
        {
            gridControl_Produto.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient Db = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure Spr = new Stored_Procedure("sp_uscProjeto_Budget_Grupos_Produto_Atualizar_Grid");
            Spr.Adicionar_Parametro("@prjbd_id", SqlDbType.Int, ID, false);
            Db.Carregar_Stored_Procedure(Spr);
            gridControl_Produto.DataSource = Spr.Retorno_DataSet.Tables[0];
            Db.Fechar();
            gridControl_Produto.CALTARIX_Trabalho_Descansar();
        }
    }
}
