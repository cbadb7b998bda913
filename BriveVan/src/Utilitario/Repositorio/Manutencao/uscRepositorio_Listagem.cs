// Written from its caller (frmManutencao_Repositorios.cs, page "Pool de Repositórios"): the list of the repository pools,
// as Objetos' clsRepositorio_Local.Carregar_Todos returns them (the file manager's tree reads the same list); Carregar reads
// it again each time the page is selected.
using System;
using System.Windows.Forms;
using BriveVan.Objetos.Repositorio;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Utilitario.Repositorio.Manutencao
{
    public class uscRepositorio_Listagem : XtraUserControl
    {
        private DevExpress.XtraGrid.GridControl gridControl_Repositorios;

        public uscRepositorio_Listagem()
        {
            gridControl_Repositorios = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            Controls.Add(gridControl_Repositorios);
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                gridControl_Repositorios.DataSource = clsRepositorio_Local.Carregar_Todos(objConexao).Tables[0];
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }
    }
}
