using System;
using System.Windows.Forms;
using BriveVan.Objetos.Inventario;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    /// <summary>
    /// Written from its callers (uscManutencao_Contagem_Sintetico, "Contagem 01"): the count entry of an inventory. The
    /// count number is given at construction; Carregar loads the inventory by its key and hands it to the bar-code entry
    /// panel (uscContagem_Lancamento_CodBar, counting on the inventory's count start date), beside the lines already
    /// counted (uscContagem_Lancamento_Itens, changes and deletes allowed), which reload after each count.
    /// </summary>
    public class frmContagem_Lancamento : XtraForm
    {
        private uscContagem_Lancamento_CodBar myCodBar;
        private uscContagem_Lancamento_Itens myItens = new uscContagem_Lancamento_Itens { Dock = DockStyle.Fill };

        public frmContagem_Lancamento(int iContagem_Numero)
        {
            Name = "frmContagem_Lancamento";
            Text = string.Format("Lançamento de Contagem {0:00}", iContagem_Numero);
            ClientSize = new System.Drawing.Size(1000, 650);
            StartPosition = FormStartPosition.CenterParent;
            myCodBar = new uscContagem_Lancamento_CodBar(iContagem_Numero) { Dock = DockStyle.Top, Height = 260 };
            myCodBar.CALTARIX_Item_Modificado += (s, e) => myItens.Atualizar();
            Controls.Add(myItens);
            Controls.Add(myCodBar);
            Shown += (s, e) => myCodBar.Focus();
        }

        public void Carregar(clsInventario inventario)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsInventario objInventario = new clsInventario(Util.Sessao.Sessao_Atual, objConexao) { Pkey = inventario.Pkey };
                objInventario.Carregar();
                Text = Text + " - " + objInventario.Descricao;
                myCodBar.Inventario = objInventario;
                myCodBar.Data_Base = objInventario.Data_Inicio_Contagem == DateTime.MinValue ? DateTime.Now : objInventario.Data_Inicio_Contagem;
                myItens.Carregar(objInventario, true, true);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }
    }
}
