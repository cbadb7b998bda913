/*
 * Shows and edits the destination positions linked to one sales order item position, identified by
 * ID. The constructor hosts an add/remove user control on the form's single tab and subscribes to
 * its add and remove events. Callers set ID and then call Carregar, which reads the link table and
 * fills the control with each loaded destination. Each add or remove event loads the origin
 * position for ID on its own connection and writes the link change through that object.
 */
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda;

namespace BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda
{
    public class frmPosicao_Item_Pedido_Venda_Destinos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created once with the form and placed on the tab page, so every list and event handled
        /// here goes through this one instance.
        /// </summary>
        private uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda myUscAdicionar_Remover_Posicao_Item_Pedido_Venda = new uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda();

        /// <summary>
        /// Stays int.MinValue until a caller sets it, so Carregar must run only after ID is
        /// assigned.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public frmPosicao_Item_Pedido_Venda_Destinos()
        {
            InitializeComponent();

            myUscAdicionar_Remover_Posicao_Item_Pedido_Venda.CALTARIX_Adicionar += CALTARIX_Adicionar;
            myUscAdicionar_Remover_Posicao_Item_Pedido_Venda.CALTARIX_Remover += CALTARIX_Remover;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, () => 
            {
                this.Close();
            });
            this.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_48.Token_1.GetHicon());

            // Clearing first leaves the user control as the page's only child.
            xtraTabPage_Direito.Controls.Clear();
            xtraTabPage_Direito.Controls.Add(myUscAdicionar_Remover_Posicao_Item_Pedido_Venda);
        }


        public void Carregar()
        {
            //Carregar
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT soipu_destino_selip_id ");
            sbSql.Append("FROM Sell_Order_Iten_Position_Destino ");
            // ID 0 selects links with no origin; any other value, including the unset
            // int.MinValue, is compared as text, for example '-2147483648'.
            if (ID == 0)
                sbSql.Append("WHERE soipu_origem_selip_id IS NULL");
            else
                sbSql.Append($"WHERE soipu_origem_selip_id = '{ID}'");
            DataSet myDS = myConexao.Carregar_DataSet(sbSql.ToString());
            foreach (DataRow myDR in myDS.Tables[0].Rows)
            {
                // Every destination object shares myConexao, which stays open until the loop ends
                // and is closed afterwards.
                clsPosicao_Item_Pedido_Venda myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, myConexao);
                myPosicao_Item_Pedido_Venda.ID = myDR["soipu_destino_selip_id"].ToString();
                myPosicao_Item_Pedido_Venda.Carregar();
                myUscAdicionar_Remover_Posicao_Item_Pedido_Venda.Adicionar(myPosicao_Item_Pedido_Venda);
            }
            myConexao.Fechar();
        }

        private void CALTARIX_Remover(object sender, AddPosicao_EventArgs e)
        {
            clsPosicao_Item_Pedido_Venda myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // The origin is the form's ID as text, for example 42 becomes "42", so the link
            // removed is from this origin to the event's position.
            myPosicao_Item_Pedido_Venda.ID = Convert.ToString(ID);
            myPosicao_Item_Pedido_Venda.Carregar();
            myPosicao_Item_Pedido_Venda.Excluir_Destino(e.Posicao_Item_Pedido);
            // Tells the control the removal worked once Excluir_Destino returns without throwing.
            e.Sucesso = true;
            myPosicao_Item_Pedido_Venda.Conexao.Fechar();
        }

        private void CALTARIX_Adicionar(object sender, AddPosicao_EventArgs e)
        { 
            clsPosicao_Item_Pedido_Venda myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            myPosicao_Item_Pedido_Venda.ID = Convert.ToString(ID);
            myPosicao_Item_Pedido_Venda.Carregar();
            // Links the event's position as a destination of the origin loaded for ID.
            myPosicao_Item_Pedido_Venda.Configurar_Destino(e.Posicao_Item_Pedido);
            e.Sucesso = true;
            myPosicao_Item_Pedido_Venda.Conexao.Fechar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private void InitializeComponent()
        {
            this.xtraTabControl_Direito = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Direito = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Direito)).BeginInit();
            this.xtraTabControl_Direito.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Direito
            // 
            this.xtraTabControl_Direito.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Direito.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Direito.Name = "xtraTabControl_Direito";
            this.xtraTabControl_Direito.SelectedTabPage = this.xtraTabPage_Direito;
            this.xtraTabControl_Direito.Size = new System.Drawing.Size(483, 558);
            this.xtraTabControl_Direito.TabIndex = 0;
            this.xtraTabControl_Direito.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Direito});
            // 
            // xtraTabPage_Direito
            // 
            this.xtraTabPage_Direito.Name = "xtraTabPage_Direito";
            this.xtraTabPage_Direito.Size = new System.Drawing.Size(481, 533);
            this.xtraTabPage_Direito.Text = "Geral";
            // 
            // frmPosicao_Item_Pedido_Venda_Destinos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 558);
            this.Controls.Add(this.xtraTabControl_Direito);
            this.Name = "frmPosicao_Item_Pedido_Venda_Destinos";
            this.Text = "Destinos da Posição do Item do Pedido de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Direito)).EndInit();
            this.xtraTabControl_Direito.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Designer

        #region Designer Variables

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Direito;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Direito;
        #endregion
    }
}
