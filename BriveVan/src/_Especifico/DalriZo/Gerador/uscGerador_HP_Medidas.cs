// Written from its callers (frmGerador_HP): the last steps of the single raw material types
// (uscGerador_HP_Alreraizada_02, _Conjugada_02, _Transmissao_02, _Alreraizada_OE_02, _Redonda_02) stand in no
// part. They share this shape: the code and description patterns, the raw material, its measures and closure
// type; Proximo validates them and generates the product through the type's Util_Gerador.Gerar_Produto_*.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Último passo dos tipos de uma só matéria-prima: medidas e geração.
    /// </summary>
    public abstract class uscGerador_HP_Medidas : uscGerador_HP_Passo
    {
        protected readonly clsProduto myMP_Produto;

        protected readonly TextEdit textEdit_PA_Codigo = new TextEdit();
        protected readonly TextEdit textEdit_PA_Descricao = new TextEdit();
        protected readonly TextEdit textEdit_MP = Novo_Texto_Leitura();
        protected readonly SpinEdit spinEdit_Comprimento;
        protected readonly SpinEdit spinEdit_Largura;
        protected readonly ComboBoxEdit comboBoxEdit_Fechamento;

        /// <param name="sPadrao_Codigo">The code pattern ([LARG], [COMP], ..., SEQ(n)); typed by the user where no list gives it.</param>
        protected uscGerador_HP_Medidas(UserControl anterior, clsProduto objMP, string sPadrao_Codigo, string sPadrao_Descricao, bool bComprimento, bool bLargura, bool bFechamento)
            : base(anterior)
        {
            myMP_Produto = objMP;

            textEdit_PA_Codigo.Text = sPadrao_Codigo ?? string.Empty;
            textEdit_PA_Descricao.Text = sPadrao_Descricao ?? string.Empty;
            textEdit_MP.Text = string.Format("{0} - {1} ({2})", objMP.Codigo, objMP.Descricao, objMP.Unidade_Medida?.ID);

            Adicionar_Campo("Matéria-prima", textEdit_MP);
            Adicionar_Campo("Padrão do código", textEdit_PA_Codigo);
            Adicionar_Campo("Padrão da descrição", textEdit_PA_Descricao);
            if (bComprimento) spinEdit_Comprimento = Adicionar_Campo("Comprimento (MM)", Novo_Numero());
            if (bLargura) spinEdit_Largura = Adicionar_Campo("Largura (MM)", Novo_Numero());
            if (bFechamento)
            {
                comboBoxEdit_Fechamento = Adicionar_Campo("Tipo de fechamento", new ComboBoxEdit());
                Util_Gerador.Carregar_Fechamentos(comboBoxEdit_Fechamento, objMP.Pkey);
            }
        }

        protected decimal Comprimento => spinEdit_Comprimento == null ? 0 : spinEdit_Comprimento.Value;
        protected decimal Largura => spinEdit_Largura == null ? 0 : spinEdit_Largura.Value;
        protected string Fechamento_ID => comboBoxEdit_Fechamento?.CALTARIX_Pegar_Item()?.Chave;

        /// <summary>
        /// Generates the product from the fields (the raw material read again on the connection).
        /// </summary>
        protected abstract clsProduto Gerar(ConexaoSqlClient objConexao);

        protected Util_Gerador.Util_MP_Item Materia_Prima(ConexaoSqlClient objConexao)
        {
            return new Util_Gerador.Util_MP_Item
            {
                Produto = Carregar_Produto(objConexao, myMP_Produto.Pkey),
                Comprimento = Comprimento,
                Largura = Largura
            };
        }

        /// <summary>
        /// The definition of the types cut by width from an MM raw material (Alreraizada, Conjugada: their
        /// configurator lists MM products only): the belt takes its width of the raw material.
        /// </summary>
        protected Util_Gerador.Definicao_Alreraizada Definicao_Largura(ConexaoSqlClient objConexao)
        {
            Util_Gerador.Definicao_Alreraizada def = new Util_Gerador.Definicao_Alreraizada
            {
                Codigo = textEdit_PA_Codigo.Text,
                Descricao = textEdit_PA_Descricao.Text,
                UN = myMP_Produto.Unidade_Medida?.ID,
                Materia_Prima = Materia_Prima(objConexao)
            };
            def.Materia_Prima.Quantidade = def.Materia_Prima.Largura;
            return def;
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            string sFalta = null;
            if (string.IsNullOrWhiteSpace(textEdit_PA_Codigo.Text)) sFalta = "o padrão do código";
            else if (string.IsNullOrWhiteSpace(textEdit_PA_Descricao.Text)) sFalta = "o padrão da descrição";
            else if (spinEdit_Comprimento != null && Comprimento <= 0) sFalta = "o comprimento";
            else if (spinEdit_Largura != null && Largura <= 0) sFalta = "a largura";
            else if (comboBoxEdit_Fechamento != null && string.IsNullOrEmpty(Fechamento_ID)) sFalta = "o tipo de fechamento";
            if (sFalta != null)
            {
                Util.Mensagem.Exibir_Aviso("Informe " + sFalta + ".");
                return null;
            }

            return Encerrar(Gerar);
        }
    }
}
