/*
 * Prepares the order header for three uses. Novo starts a blank order and fills in default
 * cash-flow account, carrier and payment terms from system parameters. Duplicar clears the
 * identity of the current order and stamps a new issue date, so it acts on whatever myPedido
 * already holds. Carregar replaces myPedido with a fresh order and, if an ID is given, loads it
 * from the database. Novo and Carregar share this.myConexao with the new clsPedido_Compra. Novo
 * and Duplicar open short-lived connections for their own lookups.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Cabecalho : ClasseBaseConexao
  {
    public void Novo(ConexaoSqlClient objConexao = null)
    {
      // Cabeçalho
      this.myPedido = new clsPedido_Compra(GlobalUtil.Sessao.Sessao_Atual, 
                                          this.myConexao);

      // Records whether the connection is created here, so the method closes only a connection it
      // opened and leaves a caller's connection open.
      bool lcl_objConexao = objConexao == null;
      if (objConexao == null)
      {
        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      }

      // Conta Fluxo Caixa
      string lcl_sParametro;
      lcl_sParametro = clsParametro.Pegar(objConexao,
                                          "BUYO_CAFL_DEFAULT").Valor;
      if (!lcl_sParametro.IsNullOrWhiteSpace())
      {
        this.myPedido.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null);
        // The ID is "01001" followed by the last four characters of the parameter, e.g. parameter
        // "0007" gives "010010007".
        this.myPedido.Conta_Fluxo_Caixa.ID = "01001" + lcl_sParametro.CALTARIX_Pegar_Direita(4);
      }

      // Transportadora
      lcl_sParametro = clsParametro.Pegar(objConexao,
                                          "BUYO_CARR_DEFAULT").Valor;
      if (!lcl_sParametro.IsNullOrWhiteSpace())
      {
        myPedido.Transportadora = new clsTransportadora(null);
        myPedido.Transportadora.ID = lcl_sParametro;
      }

      // Tipo de Pagamento
      lcl_sParametro = clsParametro.Pegar(objConexao,
                                          "BUYO_TALL_DEFAULT").Valor;
      if (!lcl_sParametro.IsNullOrWhiteSpace())
      {
        myPedido.Condicao_Pagamento = new clsCondicao_Pagamento(null);
        myPedido.Condicao_Pagamento.ID = lcl_sParametro;
      }

      if (lcl_objConexao)
      {
        objConexao.Fechar();
      }
    }

    /// <summary>
    /// int.MinValue is the ID this code uses for a record never saved, and the number and Pkey are
    /// cleared with it.
    /// </summary>
    public void Duplicar()
    {
      this.myPedido.ID = int.MinValue;
      this.myPedido.Pkey = string.Empty;
      this.myPedido.Numero = string.Empty;

      // Data de Emissão
      ConexaoSqlClient dbo = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      // Takes the issue date from the database server's clock rather than the local machine.
      myPedido.Data_Emissao = dbo.Pegar_Data_Servidor();
      dbo.Fechar();
    }

    public void Carregar(clsPedido_Compra objPedido)
    {
      this.myPedido = new clsPedido_Compra(GlobalUtil.Sessao.Sessao_Atual,
                                          this.myConexao);

      // An order with ID int.MinValue has not been saved, so the header stays a blank new order.
      if (objPedido.ID != int.MinValue)
      {
        // Passa o ID para objeto do pedido para carregar os dados do cabeçalho do pedido
        myPedido.ID = objPedido.ID;
        myPedido.Carregar();

        // Each discarded read runs that property's getter now, during Carregar, and the ?. keeps a
        // null Comprador from throwing.
        _ = myPedido.Fornecedor;
        _ = myPedido.Comprador;
        _ = myPedido.Comprador?.Funcionario;
        _ = myPedido.Condicao_Pagamento;
        _ = myPedido.Usuario_Criacao;
        _ = myPedido.Filial;
        _ = myPedido.Filial_Faturamento;
        _ = myPedido.Moeda;
        _ = myPedido.Tipo_Pedido_Compra;
        _ = myPedido.Transportadora;
        _ = myPedido.Conta_Fluxo_Caixa;
        _ = myPedido.Carteira_Titutlo;
        _ = myPedido.Tipo_Movimento;
        _ = myPedido.Almoxarifado;
      }
    }
  }
}
