using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// The SQL editor's object explorer: the server's databases, each opening on its tables, views, procedures and functions
    /// (read when the database is first opened). The default database is opened at once.
    /// </summary>
    public class uscSQL_Editor_DbObjetcs : UserControl
    {
        private readonly TreeView treeView_Objetos = new TreeView { Dock = DockStyle.Fill, Name = "treeView_Objetos" };

        /// <summary>The editor's connection template ("#DB" stands for the database).</summary>
        public string StringConexao { get; set; } = string.Empty;
        public string Banco_Dados_Padrao { get; set; } = string.Empty;

        public uscSQL_Editor_DbObjetcs()
        {
            treeView_Objetos.BeforeExpand += (s, e) =>
            {
                if (e.Node.Parent == null && e.Node.Tag == null) { Carregar_Objetos(e.Node); }
            };
            Controls.Add(treeView_Objetos);
        }

        public void Carregar()
        {
            treeView_Objetos.Nodes.Clear();
            DataTable dtbBancos = Consultar("master", "SELECT name FROM sys.databases ORDER BY name");
            if (dtbBancos == null) { return; }

            foreach (DataRow objBanco in dtbBancos.Rows)
            {
                TreeNode objNo = treeView_Objetos.Nodes.Add(objBanco["name"].ToString());
                objNo.Nodes.Add(string.Empty);   // expandable until its objects are read
                if (string.Equals(objNo.Text, Banco_Dados_Padrao, StringComparison.OrdinalIgnoreCase)) { objNo.Expand(); }
            }
        }

        private void Carregar_Objetos(TreeNode objNo_Banco)
        {
            objNo_Banco.Tag = true;
            objNo_Banco.Nodes.Clear();
            DataTable dtbObjetos = Consultar(objNo_Banco.Text, "SELECT type_desc AS Tipo, SCHEMA_NAME(schema_id) + '.' + name AS Nome FROM sys.objects " +
                                                               "WHERE type IN ('U', 'V', 'P', 'FN', 'IF', 'TF') ORDER BY type_desc, 2");
            if (dtbObjetos == null) { return; }

            foreach (DataRow objObjeto in dtbObjetos.Rows)
            {
                string sTipo = objObjeto["Tipo"].ToString();
                TreeNode objNo_Tipo = objNo_Banco.Nodes[sTipo] ?? objNo_Banco.Nodes.Add(sTipo, sTipo);
                objNo_Tipo.Nodes.Add(objObjeto["Nome"].ToString());
            }
        }

        /// <summary>Runs a query in a database; a failure goes to the error handler and gives null.</summary>
        private DataTable Consultar(string sBanco_Dados, string sSQL)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(StringConexao.Replace("#DB", sBanco_Dados));
                return objConexao.Carregar_DataSet(sSQL).Tables[0];
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
