///Descrição: Janela comum para escolher um TIPO ou uma POSIÇÃO de pedido de venda.
///           Modo "tipo": usada em curva de entrega, cálculo, carregamento e nota.
///           Modo "posição": usada na atualização do pedido.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class frmPedido_Venda_Classificacao : XtraForm
    {
        //****************************************************************************************************//
        ///<summary>
        ///Código que é usado quando o sistema quer tirar o tipo do pedido (fica <c>NULL</c> na operação)
        ///</summary>
        private const String cntTIPO_VAZIO = "-1";
        //****************************************************************************************************//
        ///<summary>
        ///Resultado que ficará disponível pro sistema escolher qual pedido foi selecionado, etc
        ///</summary>
        public Pedido_Venda_Classificacao.Resultado Resultado { get; private set; }
        //****************************************************************************************************//
        ///<summary>
        ///Indica se o modo da janela em questão é "escolher tipo" (<c>true</c>) ou se é
        ///"escolher posição" (<c>false</c>)
        ///</summary>
        private Boolean myTipo = true;
        //****************************************************************************************************//
        ///<summary>
        ///IDs dos pedidos de venda que serão escolhidos (um ou vários) no processo de escolher pedido
        ///de venda
        ///</summary>
        private List<Int32> myPedidos = new List<Int32>();
        //****************************************************************************************************//
        ///<summary>
        ///Lista com as permissões de autorização necessárias pra alterar o tipo de um pedido de venda.
        ///Esta lista é <c>null</c> na posição de um pedido de venda
        ///</summary>
        private List<clsRestricoes_Item> myAutorizacoes;
        //****************************************************************************************************//
        ///<summary>
        ///Construtor da janela comum de escolher tipo/posição do pedido de venda
        ///</summary>
        public frmPedido_Venda_Classificacao()
        {
            this.InitializeComponent();
            //--
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            // Gravar runs as the confirm action of the dialog's button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Selecionar, this.Gravar, false);
        }
        //****************************************************************************************************//
        ///<summary>
        ///Exibe a janela comum para o usuário escolher o <b>TIPO</b> do(s) pedido(s) de venda
        ///(a mesma usada em curva de entrega, no cálculo, no carregamento e na nota de venda)
        ///</summary>
        ///<param name="owner">Janela mãe (Parent)</param>
        ///<param name="pedidos">IDs dos pedidos de venda que terão o tipo alterado</param>
        ///<param name="sDocumento">Descrição do(s) pedido(s) que aparecerá no título da janela (ex.: "PD 12345")</param>
        ///<param name="autorizacoes">Lista de autorizações que serão exigidas caso a operação precise delas</param>
        ///<returns>Retorna o RESULTADO da operação (em caso de CANCELAMENTO: <c>null</c>)</returns>
        public static Pedido_Venda_Classificacao.Resultado Exibir_Tipo(IWin32Window owner, List<Int32> pedidos, String sDocumento, List<clsRestricoes_Item> autorizacoes)
        {
            using (var oForm = new frmPedido_Venda_Classificacao())
            {
                oForm.myTipo = true;
                oForm.myPedidos = pedidos;
                oForm.myAutorizacoes = autorizacoes;
                //--
                oForm.Text = "Alterar Tipo de Pedido";
                oForm.labelControl_Pedido.Text = "<b>" + sDocumento + "</b>. Escolha o novo tipo do pedido.";
                oForm.layoutControlItem_Escolha.Text = "Tipo:";
                oForm.layoutControlItem_Observacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // Height is cut from the designer's 240 to 150 because the note field is hidden in
                // type mode.
                oForm.ClientSize = new System.Drawing.Size(oForm.ClientSize.Width, 150);
                //-- se tiver apenas 01 (um) pedido, pré-seleciona o TIPO que ele JÁ POSSUI, ARMAZENADO NA BASE DE DADOS
                var oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    oForm.comboBoxEdit_Escolha.CALTARIX_Carregar_Tipo_Pedido_Venda(oConexao, true, "<SEM TIPO DEFINIDO>");
                    //--
                    String sTipo_ID = String.Empty;
                    if (pedidos.Count == 1)
                    {
                        Exception oErro = Pedido_Venda_Classificacao.Tipo_Atual(pedidos[0], out sTipo_ID, oConexao);
                        //--
                        if (oErro != null)
                        {
                            // The busy indicator is cleared before the error is reported.
                            Util.Trabalho.Descansar();
                            Util.Erros.Processar_Erro(oErro, null);
                            // Returning inside the try still closes the connection in the finally
                            // block, and the using block disposes the form, which is never shown.
                            return null;
                        }
                    }
                    //--
                    if (sTipo_ID == String.Empty)
                    {
                        // An empty ID here means several orders, or one order with no stored type,
                        // so the first combo item is selected.
                        oForm.comboBoxEdit_Escolha.SelectedIndex = 0;
                    }
                    else
                    {
                        oForm.comboBoxEdit_Escolha.CALTARIX_Posicionar_Item(sTipo_ID, -1);
                    }
                }
                finally
                {
                    oConexao.Fechar();
                }
                // The connection is already closed here, so none is held open while the modal
                // dialog waits for the user.
                Util.Trabalho.Descansar();
                oForm.ShowDialog(owner);
                return oForm.Resultado;
            }
        }
        //****************************************************************************************************//
        ///<summary>
        ///Exibe a janela comum para o usuário escolher a <b>POSIÇÃO</b> do pedido de venda
        ///(usada na atualização do pedido). Carrega da base as posições PERMITIDAS pra este grupo de usuário
        ///</summary>
        ///<param name="owner">Janela mãe (Parent)</param>
        ///<param name="iSelo_ID">ID do SELO do pedido que terá a posição alterada</param>
        ///<returns>Retorna o RESULTADO da operação (em caso de erro ou CANCELAMENTO: <c>null</c>)</returns>
        public static Pedido_Venda_Classificacao.Resultado Exibir_Posicao(IWin32Window owner, Int32 iSelo_ID)
        {
            Pedido_Venda_Classificacao.Posicao_Pedido oPedido;
            // Data is loaded before the form is built, so on failure no window is created;
            // informative exceptions become a plain warning and any other exception goes to the
            // error handler.
            Exception ex = Pedido_Venda_Classificacao.Carregar_Posicao(iSelo_ID, out oPedido, null);
            Util.Trabalho.Descansar();
            //--
            if (ex != null)
            {
                if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso(ex.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
                return null;
            }
            //--
            using (var oForm = new frmPedido_Venda_Classificacao())
            {
                oForm.myTipo = false;
                oForm.myPedidos = new List<Int32> { iSelo_ID };
                //--
                oForm.Text = "Alterar Posição do Pedido";
                oForm.labelControl_Pedido.Text = "<b>Pedido " + oPedido.Numero.ToString() + "</b> - " + oPedido.Cliente + ". Escolha a nova posição e, se quiser, uma observação.";
                oForm.layoutControlItem_Escolha.Text = "Posição:";
                oForm.comboBoxEdit_Escolha.Properties.Items.AddRange(oPedido.Posicoes.ToArray());
                // If the current position is not among the allowed ones, the first allowed
                // position is selected, so the list needs at least one entry.
                oForm.comboBoxEdit_Escolha.SelectedItem = oPedido.Posicoes.FirstOrDefault(p => p.ID == oPedido.Posicao_ID) ?? oPedido.Posicoes[0];
                //--
                oForm.ShowDialog(owner);
                return oForm.Resultado;
            }
        }
        //****************************************************************************************************//
        ///<summary>
        ///Aplica o resultado da operação: se o tipo/posição for alterada corretamente,
        ///a janela será FECHADA com o <c>Resultado Ok</c>
        ///</summary>
        private void Gravar()
        {
            // Gravar only closes the form after a successful change; Resultado is assigned just
            // before closing, so it stays null on cancel.
            Util.Trabalho.Iniciar(true);
            //--
            Exception oExcept;
            Pedido_Venda_Classificacao.Resultado oResultado;
            //--
            if (this.myTipo)
            {
                // A missing selection or a null key also becomes an empty type ID, so it is
                // treated the same as choosing no type.
                String sTipo_ID = this.comboBoxEdit_Escolha.SelectedItem == null ? String.Empty : Dicionario.Pegar_Chave(this.comboBoxEdit_Escolha.SelectedItem)?.Trim() ?? String.Empty;
                // The combo key "-1" is the no-type entry; it is sent as an empty type ID, which,
                // per the constant's comment, clears the orders' type.
                if (sTipo_ID == cntTIPO_VAZIO)
                {
                    sTipo_ID = String.Empty;
                }
                oExcept = Pedido_Venda_Classificacao.Alterar_Tipo(this.myPedidos, sTipo_ID, this.myAutorizacoes, out oResultado, null);
            }
            else
            {
                Pedido_Venda_Classificacao.Posicao oPosicao = this.comboBoxEdit_Escolha.SelectedItem as Pedido_Venda_Classificacao.Posicao;
                //--
                oExcept = Pedido_Venda_Classificacao.Alterar_Posicao(this.myPedidos[0], oPosicao?.ID, this.memoEdit_Observacao.Text, out oResultado, null);
            }
            // The busy indicator is cleared before any message box is shown.
            Util.Trabalho.Descansar();
            //--
            if (oExcept != null)
            {
                if (oExcept is CALTARIX.Exceptions.MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso_Longo(oExcept.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(oExcept, null);
                }
                // On failure the dialog stays open and Resultado is left unset, so the user can
                // retry, or cancel and the caller gets null.
                return;
            }
            //--
            this.Resultado = oResultado;
            //--
            if (this.myTipo && oResultado.Alterados.Count == 0)
            {
                // Only type mode reports "nothing changed". The dialog still closes with OK and
                // with Resultado set.
                Util.Mensagem.Exibir_Aviso("Os pedidos escolhidos já estavam com este tipo.");
            }
            else if (this.myPedidos.Count > 1)
            {
                // Reached only with several orders, which only type mode allows; the changed
                // entries are listed one per line.
                Util.Mensagem.Exibir_Informacao_Longa(String.Join(Environment.NewLine, oResultado.Alterados));
            }
            //--
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
