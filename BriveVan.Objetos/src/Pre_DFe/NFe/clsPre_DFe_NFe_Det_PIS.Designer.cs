using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public partial class clsPre_DFe_NFe_Det_PIS : ClasseBase
    {

        private string myPdnfe_det_pis_pdnfe_det_id = string.Empty;
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;

        #region "Propriedades"

        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            get
            {
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_pis_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_pis_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_pis_pdnfe_det_id;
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
                    myPdnfe_det_pis_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                else
                    myPdnfe_det_pis_pdnfe_det_id = string.Empty;
            }
        }
        public string CST { get; set; } = string.Empty;
        public decimal vBC { get; set; }
        public decimal pPIS { get; set; }
        public decimal vPIS { get; set; }
        public decimal qBCProd { get; set; }
        public decimal vAliqProd { get; set; }
        #endregion
    }
}
