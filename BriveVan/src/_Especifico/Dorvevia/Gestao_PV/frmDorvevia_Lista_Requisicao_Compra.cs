/*
 * A form for generating purchase requisitions. The caller builds it, adds items through Adicionar
 * and then shows it; the grid loads those items when the form is first shown. On save, Salvar
 * turns each grid item into a clsRequisicao_Compra record and saves them all over one connection
 * inside one transaction. Every record gets the same server timestamp and the same note from the
 * memo. On success the form closes with DialogResult.OK.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Compras.Manutencao_Requisicao_Compra;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Especifico.Dorvevia.Gestao_PV
{
    public class frmDorvevia_Lista_Requisicao_Compra : XtraForm
    {
        #region Atributos

        /// <summary>
        /// The grid is created in code rather than by the designer. Adicionar fills it, and Salvar
        /// reads the rows to save from its Itens.
        /// </summary>
        private uscRequisicao_Compra_Multiplo_Grid myRequisicao_Compra_Multiplo_Grid;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Grid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private IContainer components = null;

        #endregion

        #region Construtores

        public frmDorvevia_Lista_Requisicao_Compra()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it adds the grid to
            // xtraUserControl_Grid, which InitializeComponent creates.
            Inicializar_Componentes();

            // Loading waits until the form is first shown, after any Adicionar calls made between
            // construction and display.
            Shown += (s, e) => myRequisicao_Compra_Multiplo_Grid.CALTARIX_Carregar();
        }

        #endregion

        #region Metodos

        private void Inicializar_Componentes()
        {
            // Salvar is passed to this setup call as the action for the Salvar button
            // configuration, so this method has no other caller in this form.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            
            myRequisicao_Compra_Multiplo_Grid = new uscRequisicao_Compra_Multiplo_Grid();
            myRequisicao_Compra_Multiplo_Grid.Dock = DockStyle.Fill;
            myRequisicao_Compra_Multiplo_Grid.CALTARIX_Habilitar_Edicao();

            // The host control is the lower layout row, so the grid fills the space below the
            // fixed-height notes memo.
            xtraUserControl_Grid.Controls.Add(myRequisicao_Compra_Multiplo_Grid);
        }

        /// <summary>
        /// Call this before the form is shown, so the item is in the grid when the Shown handler
        /// loads it.
        /// </summary>
        public void Adicionar(uscRequisicao_Compra_Multiplo_Grid.Item item)
        {
            myRequisicao_Compra_Multiplo_Grid.CALTARIX_Adicionar(item);
        }

        private void Salvar()
        {
            // Answering No returns before any connection is opened, so nothing is saved.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00039) == DialogResult.No)
                return;

            // Descansar in the finally block pairs with this call, so the busy state ends whether
            // saving succeeds or throws.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
            // Every record below saves through this one connection, so all requisitions commit
            // together.
            Conexao.Transacao_Begin();

            // Server time is read once, so every requisition in this batch gets the same emission
            // timestamp, independent of the client clock.
            DateTime Data_Agora = Conexao.Pegar_Data_Servidor();

            foreach (var item in myRequisicao_Compra_Multiplo_Grid.Itens)
            {
                // Each record shares the session and the open transactional connection.
                clsRequisicao_Compra Registro = new clsRequisicao_Compra(Util.Sessao.Sessao_Atual, Conexao);
                Registro.Data_Entrega = item.Entrega;
                Registro.Emissao = Data_Agora;
                // The single shared note is copied into each requisition.
                Registro.Observacoes = memoEdit_Observacoes.Text;
                // Only the product key is set, and no connection is passed to the product.
                Registro.Produto = new clsProduto(null) { Pkey = item.Prod_Pkey };
                Registro.Quantidade = item.Quantidade;
                Registro.Lote_Grupo = item.Lote_Grupo;
                Registro.Pedido_Venda_Item_Vinculado_Pkey = item.Vinculo_Seli_Pkey;
                Registro.Pedido_Venda_Vinculado_Pkey = item.Vinculo_Selo_Pkey;

                // If any save throws, control jumps to finally and the commit is skipped. Records
                // saved earlier in the loop are then left uncommitted for Fechar_e_Rollback, and
                // no success message is shown.
                Registro.Salvar();
            }

            // Reached only after every item has saved. With an empty grid it commits nothing and
            // still reports success.
            Conexao.Transacao_Commit(false);
            }
            finally
            {
            // Runs on both paths. After a commit it closes the connection; after an exception it
            // discards the uncommitted records.
            Conexao.Fechar_e_Rollback();
            Util.Trabalho.Descansar();
            }

            // Reached only when the loop and the commit finished without an exception.
            Util.Mensagem.Exibir_Informacao("Requisições geradas com sucesso!");

            // OK tells the caller the requisitions were generated.
            DialogResult = DialogResult.OK;
            // Close happens only on success. If saving fails, the form stays open with its grid
            // and note intact.
            Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            xtraUserControl_Grid = new DevExpress.XtraEditors.XtraUserControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(xtraUserControl_Grid);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(912, 442);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(81, 2);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(829, 107);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 6;
            // 
            // xtraUserControl_Grid
            // 
            xtraUserControl_Grid.Location = new System.Drawing.Point(2, 113);
            xtraUserControl_Grid.Name = "xtraUserControl_Grid";
            xtraUserControl_Grid.Size = new System.Drawing.Size(908, 327);
            xtraUserControl_Grid.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem3 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(912, 442);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xtraUserControl_Grid;
            layoutControlItem1.Location = new System.Drawing.Point(0, 111);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(912, 331);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = memoEdit_Observacoes;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 111);
            layoutControlItem3.MinSize = new System.Drawing.Size(110, 111);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(912, 111);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Observações:";
            layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            // 
            // frmDorvevia_Lista_Requisicao_Compra
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(912, 442);
            Controls.Add(layoutControl_Principal);
            Name = "frmDorvevia_Lista_Requisicao_Compra";
            this.Text = "Gerar Requisição de Compras";
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
