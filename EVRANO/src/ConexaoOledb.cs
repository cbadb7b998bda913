using System.Data;
using System.Data.OleDb;

namespace EVRANO
{
    /// <summary>
    /// Missing from the first commit (written from its callers, GallaNia's frmListagem and
    /// frmAlreraizar): the OLE DB counterpart of ConexaoSqlClient, one open connection to a local
    /// database that runs its queries through Funcoes.BancoDados.OleDb.
    /// </summary>
    public class ConexaoOledb : Funcoes.BancoDados.OleDb
    {
        private OleDbConnection myConexao;

        public ConexaoOledb(string sStringConexao) : base(sStringConexao)
        {
            myConexao = Abrir_Conexao(sStringConexao);
        }

        public new DataSet Carregar_DataSet(string sSql) => Carregar_DataSet(sSql, ref myConexao);

        public new object Pegar_Campo(string sSql) => Pegar_Campo(sSql, ref myConexao);

        public new void Executar_Sql(string sSql) => Executar_Sql(sSql, ref myConexao);

        public void Fechar()
        {
            if (myConexao == null) return;
            myConexao.Close();
            myConexao.Dispose();
            myConexao = null;
        }
    }
}
