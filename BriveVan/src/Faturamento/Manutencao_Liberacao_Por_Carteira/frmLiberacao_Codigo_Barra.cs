// Written from its caller: Dorvevia's order-portfolio panel (uscDorvevia_Liberacoes_Carteira_Pedidos, "Liberar por Código
// de Barras") opens it for the focused order (Pedido_Venda, by its Pkey), calls Carregar, shows it and reloads its grid.
// It releases the order for invoicing as the manual release screen does (Faturamento's frmLiberacao_Manual, through
// Negocios' Pedido_Venda_Liberacao: the opening check, the items with their pending quantity, the check of each quantity,
// the authorizations and the release), but each item's quantity is counted by reading the product's bar code, which is
// the product code of this program (prod_bar__code), once per unit or by the quantity typed beside it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using Liberacao = BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao;

namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    public class frmLiberacao_Codigo_Barra : XtraForm
    {
        public clsPedido_Venda Pedido_Venda { get; set; }

        private readonly TextEdit textEdit_Quantidade = new TextEdit { Dock = DockStyle.Left, Width = 80, EditValue = 1 };
        private readonly TextEdit textEdit_Codigo_Barra = new TextEdit { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Itens = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
        private List<Liberacao.Pedido> myPedidos = new List<Liberacao.Pedido>();
        private List<clsRestricoes_Item> myAutorizacoes_Abertura = new List<clsRestricoes_Item>();
        private bool myPermite_Acima;
        private bool myRecusada;

        public frmLiberacao_Codigo_Barra()
        {
            Text = "Liberação por Código de Barras";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 420);
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.OptionsBehavior.Editable = false;
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            PanelControl panelControl_Leitura = new PanelControl { Dock = DockStyle.Top, Height = 24 };
            panelControl_Leitura.Controls.Add(textEdit_Codigo_Barra);
            panelControl_Leitura.Controls.Add(textEdit_Quantidade);
            Controls.Add(gridControl_Itens);
            Controls.Add(panelControl_Leitura);
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "N0");
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Liberar);
            this.CALTARIX_Pegar_Botao_Confirmacao().Text = "Liberar";

            textEdit_Codigo_Barra.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                Ler(textEdit_Codigo_Barra.Text.Trim(), Convert.ToDecimal(textEdit_Quantidade.EditValue));
                textEdit_Codigo_Barra.Text = string.Empty;
            };
            Load += (s, e) =>
            {
                // A refused opening closes the dialog as soon as it shows, as the manual release does.
                if (myRecusada)
                {
                    DialogResult = DialogResult.Cancel;
                    BeginInvoke(new Action(Close));
                }
            };
        }

        /// <summary>Checks the opening and loads the order's items with nothing counted yet. A refusal is shown and closes the dialog.</summary>
        public void Carregar()
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPedido_Venda objPedido = new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { Pkey = Pedido_Venda.Pkey };
                objPedido.Carregar();
                objConexao.Fechar();

                Exception objErro = Liberacao.Validar_Abertura(false, out List<clsRestricoes_Item> restricoes);
                if (objErro == null && restricoes.Count > 0)
                {
                    myAutorizacoes_Abertura = Autorizar(restricoes, objPedido.ID.ToString());
                    if (myAutorizacoes_Abertura == null) { myRecusada = true; return; }
                }
                myPermite_Acima = objErro == null && Liberacao.Permite_Acima_Do_Pendente();
                if (objErro == null) objErro = Liberacao.Carregar(new List<int> { objPedido.ID }, false, false, out myPedidos);
                if (objErro != null) throw objErro;

                foreach (Liberacao.Item objItem in myPedidos.SelectMany(p => p.Itens)) objItem.Quantidade = 0;
                gridControl_Itens.DataSource = myPedidos.SelectMany(p => p.Itens).ToList();
                Text = $"{Text} - Pedido {myPedidos[0].Numero} - {myPedidos[0].Cliente}";
            }
            catch (Exception ex)
            {
                myRecusada = true;
                if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Informacao(ex.Message);
                else Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Adds dQuantidade to the item whose product code is sCodigo; a code of no item of the order, or a count the release
        /// would refuse, is shown and counts nothing.
        /// </summary>
        private void Ler(string sCodigo, decimal dQuantidade)
        {
            Liberacao.Item objItem = myPedidos.SelectMany(p => p.Itens).FirstOrDefault(i => string.Equals(i.Codigo.Trim(), sCodigo, StringComparison.OrdinalIgnoreCase));
            string sErro = objItem == null
                ? "O código " + sCodigo + " não é de nenhum item deste pedido."
                : Liberacao.Conferir_Quantidade(objItem, objItem.Quantidade + dQuantidade, myPermite_Acima);
            if (sErro != null)
            {
                Util.Mensagem.Exibir_Aviso(sErro);
                return;
            }
            objItem.Quantidade += dQuantidade;
            gridView_Itens.RefreshData();
        }

        private void Liberar()
        {
            try
            {
                Util.Trabalho.Iniciar(true);
                Exception objErro = Liberacao.Validar(myPedidos, out List<clsRestricoes_Item> restricoes, out List<string> _);
                Util.Trabalho.Descansar();
                if (objErro != null) throw objErro;

                List<clsRestricoes_Item> avisos = restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();
                if (avisos.Count > 0)
                {
                    Util.Mensagem.Exibir_Aviso_Longo(string.Join(Environment.NewLine, avisos.Select(r => r.Descricao)));
                    return;
                }
                List<clsRestricoes_Item> autorizacoes = new List<clsRestricoes_Item>(myAutorizacoes_Abertura);
                List<clsRestricoes_Item> bloqueios = restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).ToList();
                if (bloqueios.Count > 0)
                {
                    List<clsRestricoes_Item> autorizados = Autorizar(bloqueios, myPedidos[0].Selo_ID.ToString());
                    if (autorizados == null) return;
                    autorizacoes.AddRange(autorizados);
                }

                Util.Trabalho.Iniciar(true);
                objErro = Liberacao.Liberar(myPedidos, autorizacoes, out Liberacao.Resultado resultado);
                Util.Trabalho.Descansar();
                if (objErro != null) throw objErro;
                if (resultado.Avisos.Count > 0) Util.Mensagem.Exibir_Aviso_Longo(string.Join(Environment.NewLine, resultado.Avisos));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Aviso_Longo(ex.Message);
                else Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>Asks the authorizations of the restrictions; returns those granted (as the manual release keeps them), or null when refused.</summary>
        private List<clsRestricoes_Item> Autorizar(List<clsRestricoes_Item> restricoes, string sSelo_ID, [CallerMemberName] string sMetodo = "")
        {
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(restricoes);
            if (!objRestricoes.Validar("Pedido " + sSelo_ID, sSelo_ID, $"{GetType().FullName}.{sMetodo}()", "", null)) return null;
            return restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                             .Select(r => new clsRestricoes_Item { Descricao = r.Descricao, Diretiva = r.Diretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado })
                             .ToList();
        }
    }
}
