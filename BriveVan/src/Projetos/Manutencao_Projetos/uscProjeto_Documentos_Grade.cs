// Written from their caller uscProjeto_Documentos: no part holds the project's related-document tabs (summary, purchase
// orders, purchase requisitions, production orders, quotes analytic and synthetic, sales orders, visits, action plan and
// payable titles). Each is a read-only list like its sibling uscProjeto_Oportunidade_Produtos: the rows of the project
// (@proj_id) from the procedure its own name gives, sp_<panel>_Atualizar_Grid, bound as they come.
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    /// <summary>
    /// Abstract base for the document lists: it builds the read-only grid and loads it, and its
    /// subclasses add nothing but their type name, which picks the stored procedure.
    /// </summary>
    public abstract class uscProjeto_Documentos_Grade : XtraUserControl
    {
        private readonly GridControl gridControl_Documentos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Documentos" };
        private readonly GridView gridView_Documentos;
        private clsProjeto myProjeto;

        protected uscProjeto_Documentos_Grade()
        {
            gridView_Documentos = new GridView(gridControl_Documentos);
            // Setting MainView makes the grid show this view rather than create a default one.
            gridControl_Documentos.MainView = gridView_Documentos;
            // The view is read-only with no grouping panel. It has an auto-filter row, a search
            // panel, a footer and zebra rows.
            gridView_Documentos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });
            Controls.Add(gridControl_Documentos);
        }

        public clsProjeto Projeto { set { myProjeto = value; } }

        /// <summary>A connection passed in stays open for its owner; one made here is closed.</summary>
        public void Carregar(ConexaoSqlClient objConexao = null)
        {
            // The busy state is ended in the finally block, so the grid does not stay busy when
            // the procedure throws.
            gridControl_Documentos.CALTARIX_Trabalho_Iniciar();
            // Ownership is captured before objConexao is reassigned, because afterwards it is
            // never null and the two cases could no longer be told apart.
            bool bConexao_Propria = objConexao == null;
            try
            {
                if (bConexao_Propria) objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // GetType() gives the runtime subclass, so uscProjeto_Documentos_PC calls
                // sp_uscProjeto_Documentos_PC_Atualizar_Grid. Renaming a subclass changes the
                // procedure it calls.
                Stored_Procedure objSP = new Stored_Procedure("sp_" + GetType().Name + "_Atualizar_Grid");
                objSP.Adicionar_Parametro("@proj_id", SqlDbType.Int, myProjeto.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                // Only the first result table is bound, replacing the previous rows.
                gridControl_Documentos.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // The null check covers a connection constructor that threw, and the state check
                // skips closing a connection that never opened.
                if (bConexao_Propria && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                gridControl_Documentos.CALTARIX_Trabalho_Descansar();
            }
        }
    }

    public class uscProjeto_Documentos_Resumo : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_PC : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_REQ : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_OP : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_ORC : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_ORC_Sint : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_PV : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_Visitas : uscProjeto_Documentos_Grade { }
    /// <summary>
    /// This subclass keeps the Oportunidade name, so its procedure is
    /// sp_uscProjeto_Oportunidade_Plano_Acao_Atualizar_Grid.
    /// </summary>
    public class uscProjeto_Oportunidade_Plano_Acao : uscProjeto_Documentos_Grade { }
    public class uscProjeto_Documentos_TOPA : uscProjeto_Documentos_Grade { }
}
