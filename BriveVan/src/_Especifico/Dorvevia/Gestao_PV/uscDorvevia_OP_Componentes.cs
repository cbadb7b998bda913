// Written from its caller: the order book releases panel (uscDorvevia_Liberacoes_Carteira_Pedidos.Gerenciar_Ribbon) shows,
// for the focused order line, the components of its production order (await Carregar(pror_pkey)). The order is loaded
// by its key and its components are shown in the program's own components panel of the production order screen.
using System.Threading.Tasks;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_OP.Ordem_Producao;
using static BriveVan.Util;

namespace BriveVan._Especifico.Dorvevia.Gestao_PV
{
    public class uscDorvevia_OP_Componentes : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly uscOrdem_Producao_Componentes myComponentes = new uscOrdem_Producao_Componentes(false) { Dock = System.Windows.Forms.DockStyle.Fill };

        public uscDorvevia_OP_Componentes()
        {
            Controls.Add(myComponentes);
        }

        /// <summary>Loads the production order sPror_Pkey and shows its components; a loading error is thrown to the caller.</summary>
        public async Task Carregar(string sPror_Pkey)
        {
            var objOrdem_Producao = await Task.Run(() =>
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                try
                {
                    // The header loads by ID: the order is first read by its key.
                    clsOrdem_Producao objOP = new clsOrdem_Producao(Sessao.Sessao_Atual, objConexao) { Pkey = sPror_Pkey };
                    objOP.Carregar();
                    return new BriveVan.Negocios.Producao.OP.Ordem_Producao(new clsOrdem_Producao(Sessao.Sessao_Atual) { ID = objOP.ID, Pkey = objOP.Pkey });
                }
                finally
                {
                    objConexao.Fechar();
                }
            });
            System.Exception objErro = await Task.Run(() => objOrdem_Producao.Carregar());
            if (objErro != null)
                throw objErro;
            // The panel may have been cleared and disposed while the order loaded.
            if (IsDisposed) return;
            myComponentes.Carregar(objOrdem_Producao);
        }
    }
}
