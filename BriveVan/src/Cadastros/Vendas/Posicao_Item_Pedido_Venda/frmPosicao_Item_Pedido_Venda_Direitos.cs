// Written from its callers: uscManutencao_Posicao_Item_Pedido_Venda_Sintetico opens it from its rights button (new, ID of the
// focused position as an int, Carregar, ShowDialog); the form stands in no part of the first commit. Like the position's
// destinations form beside it, it hosts an add/remove panel (here the users' and groups' one, _Util.Seguranca) whose events
// write at once: a user added or removed goes through clsPosicao_Item_Pedido_Venda.Conceder_Acesso / Excluir_Acesso. The
// class grants users only, so a group is refused (the panel keeps its list), and it reads no grants back, so Carregar names
// the position and the list starts empty.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda
{
    public class frmPosicao_Item_Pedido_Venda_Direitos : XtraForm
    {
        /// <summary>0 stands for "no position" (the class sends it as NULL), as in the destinations form.</summary>
        public int ID { get; set; } = int.MinValue;

        private readonly uscAdicionar_Remover_Usuario_Grupo myUscAdicionar_Remover_Usuario_Grupo = new uscAdicionar_Remover_Usuario_Grupo { Dock = DockStyle.Fill };

        public frmPosicao_Item_Pedido_Venda_Direitos()
        {
            Text = "Direitos da posição do item";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 420);

            myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Adicionar += (s, e) => Alterar_Acesso(e, true);
            myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Remover += (s, e) => Alterar_Acesso(e, false);
            Controls.Add(myUscAdicionar_Remover_Usuario_Grupo);
        }

        public void Carregar()
        {
            if (ID == 0) return;

            clsPosicao_Item_Pedido_Venda o = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = Convert.ToString(ID) };
            try
            {
                if (o.Carregar()) Text = "Direitos da posição do item - " + o.Nome;
            }
            finally
            {
                o.Conexao.Fechar();
            }
        }

        private void Alterar_Acesso(AddUserGroup_EventArgs e, bool bConceder)
        {
            if (e.Usuario == null) return;

            clsPosicao_Item_Pedido_Venda o = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = Convert.ToString(ID) };
            try
            {
                if (bConceder) o.Conceder_Acesso(e.Usuario); else o.Excluir_Acesso(e.Usuario);
                // Sucesso only after the grant returns: a failed one leaves the panel's list as it was.
                e.Sucesso = true;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                o.Conexao.Fechar();
            }
        }
    }
}
