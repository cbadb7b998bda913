// Written from its callers: no part holds the steps of the ZALVEREN generator beyond
// uscGerador_ZALVEREN_Transmissao_02, _Alreraizada_OE_02 and _Transporte_04_Sanfona_02. This base
// holds what every missing step shares: the step it came from, a plain label/editor layout, the
// returns that move frmGerador_ZALVEREN, and the product generation as the existing last steps do it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Passo : UserControl
    {
        protected UserControl myUserControl_Anterior;
        protected BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private IContainer components = new Container();
        private TableLayoutPanel tableLayoutPanel_Campos;

        public uscGerador_ZALVEREN_Passo(UserControl anterior)
        {
            myUserControl_Anterior = anterior;

            tableLayoutPanel_Campos = new TableLayoutPanel();
            tableLayoutPanel_Campos.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.AutoScroll = true;
            tableLayoutPanel_Campos.ColumnCount = 2;
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Controls.Add(tableLayoutPanel_Campos);

            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            this.Size = new Size(553, 366);
        }

        #region Campos

        protected T Adicionar<T>(string sRotulo, T controle) where T : Control
        {
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            controle.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(controle);
            return controle;
        }

        protected TextEdit Adicionar_Texto(string sRotulo, bool bSomente_Leitura = true)
        {
            TextEdit textEdit = Adicionar(sRotulo, new TextEdit());
            textEdit.Properties.ReadOnly = bSomente_Leitura;
            return textEdit;
        }

        /// <summary>
        /// A number the step needs; required ones must pass caltarixValidacao before Proximo goes on.
        /// </summary>
        protected CALTARIXTextEditNumero Adicionar_Numero(string sRotulo, bool bObrigatorio = true, string sMascara = "#,###,###,##0")
        {
            CALTARIXTextEditNumero numero = Adicionar(sRotulo, new CALTARIXTextEditNumero());
            numero.Mascara = sMascara;
            numero.Valor = decimal.Zero;
            if (bObrigatorio) caltarixValidacao.CALTARIX_Adicionar_Controle(numero, "");
            return numero;
        }

        protected CheckEdit Adicionar_Opcao(string sTexto)
        {
            CheckEdit checkEdit = Adicionar(string.Empty, new CheckEdit());
            checkEdit.Text = sTexto;
            return checkEdit;
        }

        protected void Exibir_Produto(TextEdit textEdit, clsProduto objProduto)
        {
            textEdit.Text = objProduto == null ? string.Empty : objProduto.Codigo + " - " + objProduto.Descricao + " (" + objProduto.Unidade_Medida?.ID + ")";
        }

        /// <summary>
        /// A read-only product field with a button that opens the product search.
        /// </summary>
        protected TextEdit Adicionar_Produto(string sRotulo, Action<clsProduto> selecionado)
        {
            TextEdit textEdit = Adicionar_Texto(sRotulo);
            SimpleButton simpleButton = Adicionar(string.Empty, new SimpleButton());
            simpleButton.Text = "Selecionar...";
            simpleButton.Click += (s, e) =>
            {
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (objFormularios.CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto, string.Empty))
                {
                    Exibir_Produto(textEdit, objProduto);
                    selecionado(objProduto);
                }
            };
            return textEdit;
        }

        #endregion

        #region Wizard

        protected Util_Gerador.Util_Retorno Avancar(UserControl proximo)
        {
            proximo.Dock = DockStyle.Fill;

            Util_Gerador.Util_Retorno retorno = new Util_Gerador.Util_Retorno();
            retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder;
            retorno.UserControl = proximo;
            retorno.Botao_Anterior_Visivel = true;
            retorno.Botao_Proximo_Visivel = true;
            retorno.Botao_Proximo_Text = "Próximo";

            return retorno;
        }

        /// <summary>
        /// Back to the step this one came from, as the existing steps do: Anterior is hidden when
        /// that step is a first page.
        /// </summary>
        public virtual Util_Gerador.Util_Retorno Anterior()
        {
            Util_Gerador.Util_Retorno retorno = Avancar(myUserControl_Anterior);
            retorno.Botao_Anterior_Visivel = !(myUserControl_Anterior is uscGerador_ZALVEREN_MP_01);
            return retorno;
        }

        /// <summary>
        /// The last step of every type, as in uscGerador_ZALVEREN_Transmissao_02: ask, reload the raw
        /// materials on one connection, generate; an error is shown and the wizard stays (null).
        /// </summary>
        protected Util_Gerador.Util_Retorno Gerar(System.Collections.Generic.IEnumerable<Util_Gerador.Util_MP_Item> materias_Prima, Func<ConexaoSqlClient, clsProduto> gerar)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do produto?") == DialogResult.No)
                return null;

            clsProduto objProduto = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (Util_Gerador.Util_MP_Item item in materias_Prima)
                {
                    item.Produto.Conexao = objConexao;
                    item.Produto.Carregar();
                }

                objProduto = gerar(objConexao);
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();

                Util.Erros.Processar_Erro(ex, null);
                return null;
            }

            Util_Gerador.Util_Retorno retorno = new Util_Gerador.Util_Retorno();
            retorno.Produto = objProduto;
            retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Encerrar;

            return retorno;
        }

        /// <summary>
        /// The last step of the conveyor belts, whichever accessory step ends the wizard.
        /// </summary>
        protected Util_Gerador.Util_Retorno Gerar_Transporte(Util_Gerador.Definicao_Transporte def)
        {
            return Gerar(def.Materias_Prima, objConexao => { Util_Gerador.Gerar_Produto_Transporte(objConexao, def, out clsProduto objProduto); return objProduto; });
        }

        protected Util_Gerador.Util_Retorno Gerar_Transporte_Borracha(Util_Gerador.Definicao_Transporte_Borracha def)
        {
            return Gerar(def.Materias_Prima, objConexao => { Util_Gerador.Gerar_Produto_Transporte_Borracha(objConexao, def, out clsProduto objProduto); return objProduto; });
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
