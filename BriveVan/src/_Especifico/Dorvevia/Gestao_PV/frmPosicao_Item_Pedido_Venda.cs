// Written from its caller: Dorvevia's order-portfolio panel (uscDorvevia_Liberacoes_Carteira_Pedidos, "Alterar Posição (Item
// do PV)" and a double click on the grid) opens it with the keys of the marked order items (the constructor's list and
// myItens, seli_pkey) and the focused item's position (mySelip_ID), and reloads its grid when it closes with OK. The
// positions offered are the destinations configured for that position (Cadastros' frmPosicao_Item_Pedido_Venda_Destinos
// keeps them), read through the procedure this form's name gives (sp_frmPosicao_Item_Pedido_Venda_Carregar_Destinos,
// @selip_id); each item moves through Negocios' Pedido_Venda_Item.Alterar_Posicao with the observation typed, as the
// production-order dialog of this folder moves them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.Dorvevia.Gestao_PV
{
    public class frmPosicao_Item_Pedido_Venda : XtraForm
    {
        public List<string> myItens = new List<string>();
        public string mySelip_ID = string.Empty;

        private readonly ComboBoxEdit comboBoxEdit_Posicao = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Dock = DockStyle.Fill };

        public frmPosicao_Item_Pedido_Venda(List<string> myItens)
        {
            if (myItens != null)
                this.myItens = myItens;

            Text = "Alterar Posição do Item do Pedido de Venda";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 220);
            comboBoxEdit_Posicao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Controls.Add(memoEdit_Observacoes);
            Controls.Add(new Label { Text = "Observações", Dock = DockStyle.Top });
            Controls.Add(comboBoxEdit_Posicao);
            Controls.Add(new Label { Text = "Nova posição", Dock = DockStyle.Top });
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_frmPosicao_Item_Pedido_Venda_Carregar_Destinos");
                objSP.Adicionar_Parametro("@selip_id", SqlDbType.Int, mySelip_ID);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                    comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(dr["selip_id"].ToString(), dr["selip_nome"].ToString());
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        private void Salvar()
        {
            if (comboBoxEdit_Posicao.SelectedIndex < 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a nova posição.");
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPosicao_Item_Pedido_Venda objPosicao = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { ID = comboBoxEdit_Posicao.CALTARIX_Pegar_Item().Chave };
                foreach (string sSeli_Pkey in myItens)
                {
                    clsPedido_Venda_Item objItem = new clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao) { Pkey = sSeli_Pkey };
                    Exception objErro = new Negocios.Vendas.Pedidos.Pedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao, objItem).Alterar_Posicao(objPosicao, memoEdit_Observacoes.Text);
                    // The items before a failure keep their new position; the dialog stays open on the error.
                    if (objErro != null) throw objErro;
                }
                Util.Trabalho.Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
