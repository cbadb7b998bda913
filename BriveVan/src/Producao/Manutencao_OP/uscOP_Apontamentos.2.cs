/*
 * Hosts two child views of apontamentos, one in each tab, and loads both from either a production
 * schedule or a production order. Each load opens one ConexaoSqlClient, shares it between the two
 * children and closes it in finally. When either child raises CALTARIX_Atualizar_Grid,
 * Atualizar_Grids reloads both children over a new connection, so a change made in one tab also
 * shows in the other. The Editavel flag given to the constructor is passed on to both children
 * when they are built.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    public partial class uscOP_Apontamentos : XtraUserControl
    {
        private uscOP_Apontamentos_Rota myUscOP_Apontamentos_Rota;
        private uscOP_Apontamentos_Analitico myUscOP_Apontamentos_Analitico;

        public bool CALTARIX_Carregado { get; set; } = false;
        bool myEditavel = false;
        public uscOP_Apontamentos(bool Editavel)
        {
            // Assigned before Inicializar_Componentes runs, because that method reads myEditavel
            // when it constructs the children.
            myEditavel = Editavel;
            InitializeComponent();
            // Must come after InitializeComponent, since it adds the children to tab pages created
            // there.
            Inicializar_Componentes();
        }

        public void Carregar(clsOrdem_Producao_Programacao programacao)
        {
            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient myCon = null;
            try
            {
                myCon = new ConexaoSqlClient(Logon.String_Conexao);
                myUscOP_Apontamentos_Rota.Carregar(programacao, myCon);
                myUscOP_Apontamentos_Analitico.Carregar(programacao, myCon);
                
            }
            catch (Exception ex)
            {
                caltarixErro myErro = new caltarixErro();
                // Errors are passed to caltarixErro and not rethrown, so callers get no exception
                // and the children may be left partly loaded.
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it was created and is still open.
                if (myCon is object && myCon.Estado_Conexao == ConnectionState.Open)
                    myCon.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }
        public void Carregar(clsOrdem_Producao ordem_producao)
        {
            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient myCon = null;
            try
            {
                myCon = new ConexaoSqlClient(Logon.String_Conexao);
                myUscOP_Apontamentos_Rota.Carregar(ordem_producao, myCon);
                myUscOP_Apontamentos_Analitico.Carregar(ordem_producao, myCon);
                // Set only after both children load without error; the schedule overload of
                // Carregar does not set this flag.
                CALTARIX_Carregado = true;
            }
            catch (Exception ex)
            {
                caltarixErro myErro = new caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (myCon is object && myCon.Estado_Conexao == ConnectionState.Open)
                    myCon.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }
        private void Atualizar_Grids()
        {
            ConexaoSqlClient myCon = null;
            try
            {
                myCon = new ConexaoSqlClient(Logon.String_Conexao);
                // Both grids reuse the one connection opened here, with the analytic grid
                // refreshed before the route grid.
                myUscOP_Apontamentos_Analitico.Atualizar_Grid(myCon);
                myUscOP_Apontamentos_Rota.Atualizar_Grid(myCon);
            }
            catch (Exception ex)
            {
                caltarixErro myErro = new caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (myCon is object && myCon.Estado_Conexao == ConnectionState.Open)
                    myCon.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }
        private void Inicializar_Componentes()
        {
            myUscOP_Apontamentos_Rota = new uscOP_Apontamentos_Rota(myEditavel);
            myUscOP_Apontamentos_Rota.Dock = DockStyle.Fill;
            // Either child's event refreshes both grids, not just the one that raised it.
            myUscOP_Apontamentos_Rota.CALTARIX_Atualizar_Grid += (_, ee) => Atualizar_Grids();
            xtraTabPage_Rota.Controls.Add(myUscOP_Apontamentos_Rota);

            myUscOP_Apontamentos_Analitico = new uscOP_Apontamentos_Analitico(myEditavel);
            myUscOP_Apontamentos_Analitico.Dock = DockStyle.Fill;
            myUscOP_Apontamentos_Analitico.CALTARIX_Atualizar_Grid += (_, ee) => Atualizar_Grids();
            xtraTabPage_Apontamentos.Controls.Add(myUscOP_Apontamentos_Analitico);
        }
    }
}
