// Written from its callers (frmGerador_HP): the HP generator's steps stand in no part. This is the base
// the steps share: the step before, the fields laid out one under the other, and the results they hand
// to the form (show another step, or end with the generated product).
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Um passo do gerador HP: frmGerador_HP mostra um passo por vez e chama Proximo/Anterior dele.
    /// </summary>
    public class uscGerador_HP_Passo : UserControl
    {
        protected readonly UserControl myUserControl_Anterior;
        protected readonly TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel();

        public uscGerador_HP_Passo(UserControl anterior)
        {
            myUserControl_Anterior = anterior;

            tableLayoutPanel_Campos.Dock = DockStyle.Top;
            tableLayoutPanel_Campos.AutoSize = true;
            tableLayoutPanel_Campos.ColumnCount = 2;
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            this.Controls.Add(tableLayoutPanel_Campos);
        }

        /// <summary>
        /// Puts a field under the ones before it, with its caption on the left.
        /// </summary>
        protected T Adicionar_Campo<T>(string sRotulo, T controle) where T : Control
        {
            int iLinha = tableLayoutPanel_Campos.RowCount++;
            tableLayoutPanel_Campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(controle, 1, iLinha);
            return controle;
        }

        protected static TextEdit Novo_Texto_Leitura()
        {
            TextEdit oTexto = new TextEdit();
            oTexto.Properties.ReadOnly = true;
            return oTexto;
        }

        protected static SpinEdit Novo_Numero()
        {
            SpinEdit oNumero = new SpinEdit();
            oNumero.Properties.MinValue = 0;
            oNumero.Properties.MaxValue = 999999999;
            oNumero.EditValue = 0M;
            return oNumero;
        }

        protected static Util_Gerador.Util_Retorno Ir_Para(UserControl passo, bool bAnterior_Visivel, string sProximo_Text = "Próximo")
        {
            passo.Dock = DockStyle.Fill;
            return new Util_Gerador.Util_Retorno
            {
                Acao = Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder,
                UserControl = passo,
                Botao_Anterior_Visivel = bAnterior_Visivel,
                Botao_Proximo_Visivel = true,
                Botao_Proximo_Text = sProximo_Text
            };
        }

        /// <summary>
        /// Shows the step before; the form's first step has none, so Anterior there changes nothing.
        /// </summary>
        public virtual Util_Gerador.Util_Retorno Anterior()
        {
            if (myUserControl_Anterior == null)
                return new Util_Gerador.Util_Retorno { Acao = Util_Gerador.Util_Retorno.eAcao.Ignorar };

            // Back is hidden again on the first step (the one that has no step before it).
            bool bAnterior_Visivel = (myUserControl_Anterior as uscGerador_HP_Passo)?.myUserControl_Anterior != null;
            return Ir_Para(myUserControl_Anterior, bAnterior_Visivel);
        }

        /// <summary>
        /// Asks for confirmation, then generates the product on a connection of its own. An error is shown
        /// and leaves the wizard on this step (null); otherwise the wizard ends with the product.
        /// </summary>
        protected static Util_Gerador.Util_Retorno Encerrar(Func<ConexaoSqlClient, clsProduto> gerar)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do produto?") == DialogResult.No)
                return null;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsProduto objProduto = gerar(objConexao);
                objConexao.Fechar();

                return new Util_Gerador.Util_Retorno { Acao = Util_Gerador.Util_Retorno.eAcao.Encerrar, Produto = objProduto };
            }
            catch (Exception ex)
            {
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex, null);
                return null;
            }
        }

        /// <summary>
        /// Reads a product again on the given connection (the generators read its prices and taxes).
        /// </summary>
        protected static clsProduto Carregar_Produto(ConexaoSqlClient objConexao, string sProd_Pkey)
        {
            clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = sProd_Pkey;
            objProduto.Carregar();
            return objProduto;
        }
    }
}
