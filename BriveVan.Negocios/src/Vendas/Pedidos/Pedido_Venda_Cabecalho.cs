/*
 * Holds one sales order header for editing, together with its export record, which is loaded only
 * when first read. Setting Pedido raises PropertyChanged and drops the cached export, so the
 * export reloads for the new order. Novo and Carregar replace the order through the field and
 * clear the cache without raising the event. Salvar_Exportacao saves the export on a caller's
 * connection after tying it to the order's Pkey.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System.Data;
using BriveVan.Global;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Venda_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private clsPedido_Venda myPedido;
        public clsPedido_Venda Pedido
        {
            get { return myPedido; }
            set { myPedido = value; myExportacao = null; NotifyPropertyChanged("Pedido"); }
        }

        private clsPedido_Venda_Exportacao myExportacao;
        public clsPedido_Venda_Exportacao Exportacao
        {
            // The first read loads the export using myConexao; if that connection is not open, a
            // connection from the logon string is used and closed again.
            get { if (myExportacao == null) { _Carregar_Exportacao(myConexao); } return myExportacao; }
        }

        public Pedido_Venda_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Venda_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Venda_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Novo()
        {
            myPedido = new clsPedido_Venda(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myExportacao = null;
        }

        public void Carregar(clsPedido_Venda objPedido)
        {
            myPedido = new clsPedido_Venda(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myExportacao = null;

            // int.MinValue marks an unset ID; in that case the Pkey must parse as a Guid and is
            // looked up in Sell_Order, and the ID found is written back into the caller's
            // objPedido.
            if (objPedido.ID == int.MinValue && !String.IsNullOrWhiteSpace(objPedido.Pkey))
            {
                Guid gPkey;
                if (!Guid.TryParse(objPedido.Pkey.Trim(), out gPkey)) { throw new MensagemInformativa_Exception("A chave " + objPedido.Pkey.Trim() + " não é de um pedido de venda."); }
                object oID = myConexao.Pegar_Campo(String.Format("SELECT selo_id FROM Sell_Order WHERE selo_pkey = '{0}'", gPkey), null);
                if (oID == null || oID is DBNull || oID.ToString().Trim() == string.Empty)
                {
                    throw new MensagemInformativa_Exception("O pedido de venda não foi encontrado. Ele pode ter sido excluído.");
                }
                objPedido.ID = Convert.ToInt32(oID);
            }
            if (objPedido.ID != int.MinValue)
            {
                myPedido.ID = objPedido.ID;
                // A failed load throws instead of leaving an empty order in place.
                if (!myPedido.Carregar())
                {
                    throw new MensagemInformativa_Exception(string.Format("O pedido de venda de ID {0} não foi encontrado.", objPedido.ID));
                }
                // Propriedades lazy: força a carga.
                { var _ = myPedido.Cliente; }
                { var _ = myPedido.Vendedor_1; }
                { var _ = myPedido.Condicao_Pagamento; }
            }
        }

        internal void Salvar_Exportacao(ConexaoSqlClient objConexao)
        {
            // The export's connection is switched to the caller's before saving, so the save runs
            // on that connection rather than the one used for loading.
            if (myExportacao == null) { _Carregar_Exportacao(objConexao); }
            ((ClasseBase)myExportacao).Conexao = objConexao;
            myExportacao.Pedido_Venda_Pkey = myPedido.Pkey;
            myExportacao.Salvar();
        }

        private void _Carregar_Exportacao(ConexaoSqlClient objConexao)
        {
            // An open connection passed in is reused and left open; otherwise the export gets its
            // own connection, which the finally block closes.
            bool bUsou_Conexao = objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open;
            myExportacao = bUsou_Conexao ? new clsPedido_Venda_Exportacao(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao) : new clsPedido_Venda_Exportacao(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            try
            {
                // Without an order Pkey the export stays a new, empty object that is still cached,
                // so later reads do not retry until Pedido, Novo or Carregar clears it.
                if (myPedido == null || string.IsNullOrWhiteSpace(myPedido.Pkey)) { return; }
                myExportacao.Pedido_Venda_Pkey = myPedido.Pkey;
                myExportacao.Carregar();
            }
            finally
            {
                if (!bUsou_Conexao && ((ClasseBase)myExportacao).Conexao != null && ((ClasseBase)myExportacao).Conexao.Estado_Conexao == ConnectionState.Open) { ((ClasseBase)myExportacao).Conexao.Fechar(); }
            }
        }
    }
}
