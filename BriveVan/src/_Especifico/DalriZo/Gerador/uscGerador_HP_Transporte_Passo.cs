// Written from its callers (frmGerador_HP): the Transporte type's steps after the first stand in no part.
// They share this base: the conveyor belt definition they fill in turn (Util_Gerador.Definicao_Transporte:
// base raw material, grampo, then the accessories guia, sanfona and talisca, each an optional pair of steps),
// a product picker, and the generation at the end.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Passo do gerador de correia transportadora (depois da escolha da matéria-prima base).
    /// </summary>
    public class uscGerador_HP_Transporte_Passo : uscGerador_HP_Passo
    {
        protected readonly Util_Gerador.Definicao_Transporte myDef_Transporte;

        protected uscGerador_HP_Transporte_Passo(UserControl anterior, Util_Gerador.Definicao_Transporte def)
            : base(anterior)
        {
            myDef_Transporte = def;
        }

        /// <summary>
        /// A read-only field with the chosen product and a button that opens the product search.
        /// </summary>
        protected class Campo_Produto : Panel
        {
            private readonly TextEdit textEdit_Produto = new TextEdit();
            private readonly SimpleButton simpleButton_Buscar = new SimpleButton { Text = "Buscar...", Dock = DockStyle.Right, Width = 90 };

            public clsProduto Produto { get; private set; }

            public Campo_Produto()
            {
                this.Height = 24;
                textEdit_Produto.Dock = DockStyle.Fill;
                textEdit_Produto.Properties.ReadOnly = true;
                this.Controls.Add(textEdit_Produto);
                this.Controls.Add(simpleButton_Buscar);
                simpleButton_Buscar.Click += (s, e) =>
                {
                    if (new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto) && objProduto != null)
                        Definir(objProduto);
                };
            }

            public void Definir(clsProduto objProduto)
            {
                Produto = objProduto;
                textEdit_Produto.Text = objProduto == null ? string.Empty : objProduto.Codigo + " - " + objProduto.Descricao;
            }
        }

        /// <summary>
        /// Puts the accessory in the definition, or changes the one of its kind already there (the
        /// product is read again, as the generator reads its code, taxes and prices).
        /// </summary>
        protected Util_Gerador.Util_MP_Item Definir_Acessorio(Util_Gerador.Util_MP_Item objAtual, clsProduto objProduto, Action<Util_Gerador.Util_MP_Item> marcar)
        {
            Util_Gerador.Util_MP_Item objItem = objAtual ?? new Util_Gerador.Util_MP_Item();
            if (objItem.Produto == null || objItem.Produto.Pkey != objProduto.Pkey)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try { objItem.Produto = Carregar_Produto(objConexao, objProduto.Pkey); }
                finally { objConexao.Fechar(); }
            }
            marcar(objItem);
            if (objAtual == null) myDef_Transporte.Materias_Prima.Add(objItem);
            return objItem;
        }

        /// <summary>
        /// Generates the conveyor belt from the definition as it stands.
        /// </summary>
        protected Util_Gerador.Util_Retorno Gerar()
        {
            return Encerrar(objConexao =>
            {
                foreach (Util_Gerador.Util_MP_Item objItem in myDef_Transporte.Materias_Prima)
                    objItem.Produto.Conexao = objConexao;

                Util_Gerador.Gerar_Produto_Transporte(objConexao, myDef_Transporte, out clsProduto objProduto);
                return objProduto;
            });
        }
    }
}
