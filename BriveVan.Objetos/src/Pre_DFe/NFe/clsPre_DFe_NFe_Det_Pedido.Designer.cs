using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public partial class clsPre_DFe_NFe_Det_Pedido : ClasseBase
    {

        private string myPdnfe_det_buoi_pdnfe_det_id = string.Empty;
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;
        private string myPdnfe_det_buoi_buoi_fkey = string.Empty;
        private clsPedido_Compra_Item myPedido_Compra_Item = null;

        #region Propriedades

        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            get
            {
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_buoi_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_buoi_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_buoi_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe_Det;
            }
            set
            {
                myPre_DFe_NFe_Det = value;
                if (value != null)
                    myPdnfe_det_buoi_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                else
                    myPdnfe_det_buoi_pdnfe_det_id = string.Empty;
            }
        }

        public clsPedido_Compra_Item Pedido_Compra_Item
        {
            get
            {
                if (myPedido_Compra_Item == null && !myPdnfe_det_buoi_buoi_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);
                        myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_buoi_fkey;
                        myPedido_Compra_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Compra_Item.Pkey = myPdnfe_det_buoi_buoi_fkey;
                        myPedido_Compra_Item.Carregar();
                        myPedido_Compra_Item.Conexao.Fechar();
                    }
                }

                return myPedido_Compra_Item;
            }
            set
            {
                myPedido_Compra_Item = value;
                if (value != null)
                    myPdnfe_det_buoi_buoi_fkey = myPedido_Compra_Item.Pkey;
                else
                    myPdnfe_det_buoi_buoi_fkey = string.Empty;
            }
        }
        public decimal Quantidade { get; set; }
        #endregion
    }
}
