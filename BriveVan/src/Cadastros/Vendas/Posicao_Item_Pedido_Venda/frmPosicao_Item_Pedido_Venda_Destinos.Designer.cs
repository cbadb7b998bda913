using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.ComponentModel;
using System.Collections.Generic;

namespace BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda
{

  public class frmPosicao_Item_Pedido_Venda_Destinos : DevExpress.XtraEditors.XtraForm
  {

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraTab.XtraTabControl xtraTabControl_Direito;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Direito;

    private int myID = int.MinValue;

    public int ID
    {
      get
      {
        return myID;
      }
      set
      {
        myID = value;
      }
    }

    private uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda myUscAdicionar_Remover_Posicao_Item_Pedido_Venda = new uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda();

    public frmPosicao_Item_Pedido_Venda_Destinos()
    {
      InitializeComponent();
      myUscAdicionar_Remover_Posicao_Item_Pedido_Venda.CALTARIX_Adicionar += CALTARIX_Adicionar;
      myUscAdicionar_Remover_Posicao_Item_Pedido_Venda.CALTARIX_Remover += CALTARIX_Remover;
      Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
      Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, delegate
      {
        base.Close();
      });
      this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Token_1.GetHicon());
      xtraTabPage_Direito.Controls.Clear();
      xtraTabPage_Direito.Controls.Add(myUscAdicionar_Remover_Posicao_Item_Pedido_Venda);
    }

    public void Carregar()
    {
      CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      System.Text.StringBuilder objStringBuilder = new System.Text.StringBuilder();
      objStringBuilder.Append("SELECT soipu_destino_selip_id ");
      objStringBuilder.Append("FROM Sell_Order_Iten_Position_Destino ");
      if (ID == 0)
      {
        objStringBuilder.Append("WHERE soipu_origem_selip_id IS NULL");
      }
      else
      {
        objStringBuilder.Append(string.Format("WHERE soipu_origem_selip_id = '{0}'", ID));
      }
      foreach (System.Data.DataRow objDataRow in objConexao.Carregar_DataSet(objStringBuilder.ToString()).Tables[0].Rows)
      {
        BriveVan.Objetos.clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda = new BriveVan.Objetos.clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
        objPosicao_Item_Pedido_Venda.ID = objDataRow["soipu_destino_selip_id"].ToString();
        objPosicao_Item_Pedido_Venda.Carregar();
        myUscAdicionar_Remover_Posicao_Item_Pedido_Venda.Adicionar(objPosicao_Item_Pedido_Venda);
      }
      objConexao.Fechar();
    }

    private void CALTARIX_Remover(object sender, AddPosicao_EventArgs e)
    {
      BriveVan.Objetos.clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda = new BriveVan.Objetos.clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
      objPosicao_Item_Pedido_Venda.ID = System.Convert.ToString(ID);
      objPosicao_Item_Pedido_Venda.Carregar();
      objPosicao_Item_Pedido_Venda.Excluir_Destino(e.Posicao_Item_Pedido);
      e.Sucesso = true;
      objPosicao_Item_Pedido_Venda.Conexao.Fechar();
    }

    private void CALTARIX_Adicionar(object sender, AddPosicao_EventArgs e)
    {
      BriveVan.Objetos.clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda = new BriveVan.Objetos.clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
      objPosicao_Item_Pedido_Venda.ID = System.Convert.ToString(ID);
      objPosicao_Item_Pedido_Venda.Carregar();
      objPosicao_Item_Pedido_Venda.Configurar_Destino(e.Posicao_Item_Pedido);
      e.Sucesso = true;
      objPosicao_Item_Pedido_Venda.Conexao.Fechar();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.xtraTabControl_Direito = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Direito = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Direito)).BeginInit();
            this.xtraTabControl_Direito.SuspendLayout();
            this.SuspendLayout();
            // xtraTabControl_Direito
            this.xtraTabControl_Direito.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Direito.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Direito.Name = "xtraTabControl_Direito";
            this.xtraTabControl_Direito.SelectedTabPage = this.xtraTabPage_Direito;
            this.xtraTabControl_Direito.Size = new System.Drawing.Size(483, 558);
            this.xtraTabControl_Direito.TabIndex = 0;
            this.xtraTabControl_Direito.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Direito});
            // xtraTabPage_Direito
            this.xtraTabPage_Direito.Name = "xtraTabPage_Direito";
            this.xtraTabPage_Direito.Size = new System.Drawing.Size(481, 533);
            this.xtraTabPage_Direito.Text = "Geral";
            // frmPosicao_Item_Pedido_Venda_Destinos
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
  }
}
