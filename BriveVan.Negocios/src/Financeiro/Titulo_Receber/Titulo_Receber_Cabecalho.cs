/*
 * Holds the receivable title being edited and fills it in three ways: Novo creates an empty one
 * for the session, Carregar loads an existing one by Pkey, and Duplicar builds an unsaved copy of
 * another title through the static Copiar_Para_Novo. The copy leaves out the carteira when the
 * source's carteira is a discounted one with a financing company, which _Carteira_Com_Financeira
 * checks against the database. Carregar and Duplicar open their own connection from the instance's
 * connection string and close it in finally. They report failure by returning the exception
 * instead of throwing it, and null means success.
 */
using System;
using System.ComponentModel;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
    public class Titulo_Receber_Cabecalho : ClasseBaseNegocios, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Current title. Novo and Carregar write this field directly, so only a set through Titulo
        /// raises PropertyChanged.
        /// </summary>
        private clsTitulo_Receber myTitulo;

        public clsTitulo_Receber Titulo
        {
            get { return myTitulo; }
            set { myTitulo = value; NotifyPropertyChanged(); }
        }

        public Titulo_Receber_Cabecalho(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Replaces the current title with a blank one bound to the session, without raising
        /// PropertyChanged.
        /// </summary>
        public void Novo()
        {
            myTitulo = new clsTitulo_Receber(mySessao);
        }

        /// <summary>
        /// Copies the business fields one by one into a new title for objSessao. Fields not
        /// assigned here, such as Data_Emissao and the keys, keep whatever the clsTitulo_Receber
        /// constructor gives them. The source object is only read.
        /// </summary>
        public static clsTitulo_Receber Copiar_Para_Novo(clsTitulo_Receber objOrigem, clsSessao objSessao)
        {
            clsTitulo_Receber objDestino = new clsTitulo_Receber(objSessao);

            objDestino.Filial = objOrigem.Filial;
            objDestino.Cliente = objOrigem.Cliente;
            objDestino.Tipo_Movimento_Financeiro_Emissao = objOrigem.Tipo_Movimento_Financeiro_Emissao;
            objDestino.Conta_Fluxo_Caixa = objOrigem.Conta_Fluxo_Caixa;
            objDestino.Descricao = objOrigem.Descricao;
            objDestino.Documento = objOrigem.Documento;
            objDestino.Numero_Parcela = objOrigem.Numero_Parcela;
            objDestino.Valor_Emissao = objOrigem.Valor_Emissao;
            objDestino.Vencimento_Atual = objOrigem.Vencimento_Atual;
            objDestino.Observacoes = objOrigem.Observacoes;
            objDestino.Banco_Portador = objOrigem.Banco_Portador;
            objDestino.Banco_de_Baixa = objOrigem.Banco_de_Baixa;
            // The carteira is copied only when the check returns false, which includes a source
            // with no carteira; otherwise the copy's carteira stays at its default.
            if (!_Carteira_Com_Financeira(objOrigem, objSessao))
            {
                objDestino.Carteira = objOrigem.Carteira;
            }
            objDestino.Tipo_Pagamento = objOrigem.Tipo_Pagamento;
            objDestino.Pedido_Compra = objOrigem.Pedido_Compra;
            objDestino.Pedido_Compra_Item = objOrigem.Pedido_Compra_Item;
            objDestino.Pedido_Venda_ID = objOrigem.Pedido_Venda_ID;
            objDestino.Cartao_Administradora_ID = objOrigem.Cartao_Administradora_ID;
            objDestino.Cartao_Bandeira_ID = objOrigem.Cartao_Bandeira_ID;

            return objDestino;
        }

        // Verifica se a carteira do título de origem é de descontados e tem uma financeira configurada. Nesse caso
        //  a carteira não é copiada para o novo título.
        private static bool _Carteira_Com_Financeira(clsTitulo_Receber objOrigem, clsSessao objSessao)
        {
            if (string.IsNullOrWhiteSpace(objOrigem.Carteira_ID))
            {
                return false;
            }

            // Reuses the source title's connection when it is open, so the lookup runs on it. A
            // closed or missing one is replaced by a new connection built from the logon
            // connection string.
            ConexaoSqlClient objConexao = objOrigem.Conexao;
            bool bAbriu_Propria = false;

            if (objConexao == null || objConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bAbriu_Propria = true;
            }

            try
            {
                clsCarteira_Titulo objCarteira = new clsCarteira_Titulo(objSessao, objConexao);
                objCarteira.ID = objOrigem.Carteira_ID;
                // True only when the carteira record loads, is marked Descontados and has a
                // non-blank Financeira_ID. A failed load short-circuits to false.
                return objCarteira.Carregar_Cadastro() && objCarteira.Descontados && !string.IsNullOrWhiteSpace(objCarteira.Financeira_ID);
            }
            finally
            {
                // Closes only a connection this method created, leaving the source title's own
                // connection open for its owner.
                if (bAbriu_Propria && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        public System.Exception Duplicar(clsTitulo_Receber objOrigem)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                // The connection exists only to read the server's date, which becomes the copy's
                // emission date, so the duplicate is dated by the server clock and not the local
                // one.
                objConexao = new ConexaoSqlClient(myString_Conexao);

                clsTitulo_Receber objTitulo_Novo = Titulo_Receber_Cabecalho.Copiar_Para_Novo(objOrigem, mySessao);
                objTitulo_Novo.Data_Emissao = objConexao.Pegar_Data_Servidor();

                // Set through the property so bound views are notified of the new title. Nothing
                // is saved to the database.
                Titulo = objTitulo_Novo;

                return null;
            }
            catch (System.Exception objExcept)
            {
                return objExcept;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        public System.Exception Carregar(clsTitulo_Receber objTitulo)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // The field is replaced before the Pkey check, so a call with a blank Pkey still
                // leaves an empty title in place.
                myTitulo = new clsTitulo_Receber(mySessao, objConexao);

                if (!string.IsNullOrWhiteSpace(objTitulo.Pkey))
                {
                    myTitulo.Pkey = objTitulo.Pkey;
                    myTitulo.Carregar();
                    var objCliente = myTitulo.Cliente;

                    return null;
                }
                else
                {
                    // Only Pkey is checked here, so a blank Pkey is returned as this error
                    // whatever the ID holds.
                    return new System.Exception("ID ou Pkey do título não informado.");
                }
            }
            catch (System.Exception objExcept)
            {
                return objExcept;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

    }
}
