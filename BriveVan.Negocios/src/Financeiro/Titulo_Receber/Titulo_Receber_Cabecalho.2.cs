/*
 * Holds the receivable title edited in a header screen and exposes it through Titulo, which raises
 * PropertyChanged when set. Novo and Carregar write the backing field directly, while Duplicar
 * assigns through Titulo so listeners are notified. Duplicar and Carregar each open their own
 * connection from the inherited connection string, close it in finally, and return any exception
 * instead of throwing.
 */
using System;
using System.Data;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
    public class Titulo_Receber_Cabecalho : ClasseBaseNegocios, System.ComponentModel.INotifyPropertyChanged
    {
        #region PropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Propriedades

        private clsTitulo_Receber myTitulo = null;
        public clsTitulo_Receber Titulo
        {
            get => myTitulo;
            set
            {
                myTitulo = value;
                NotifyPropertyChanged();
            }
        }

        #endregion
        public Titulo_Receber_Cabecalho(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Builds a blank title from the inherited session and writes the field, so no change
        /// notification is raised.
        /// </summary>
        public void Novo()
        {
            myTitulo = new clsTitulo_Receber(mySessao);
        }

        /// <summary>
        /// Copies a fixed set of fields into a fresh title bound to the given session. Anything not
        /// assigned here, such as Pkey or Data_Emissao, keeps the new object's defaults.
        /// </summary>
        public static clsTitulo_Receber Copiar_Para_Novo(clsTitulo_Receber objOrigem, clsSessao objSessao)
        {
            clsTitulo_Receber objTituloDestino = new clsTitulo_Receber(objSessao);

            objTituloDestino.Filial = objOrigem.Filial;
            objTituloDestino.Cliente = objOrigem.Cliente;
            objTituloDestino.Tipo_Movimento_Financeiro_Emissao = objOrigem.Tipo_Movimento_Financeiro_Emissao;
            objTituloDestino.Conta_Fluxo_Caixa = objOrigem.Conta_Fluxo_Caixa;
            objTituloDestino.Descricao = objOrigem.Descricao;
            objTituloDestino.Documento = objOrigem.Documento;
            objTituloDestino.Numero_Parcela = objOrigem.Numero_Parcela;
            objTituloDestino.Valor_Emissao = objOrigem.Valor_Emissao;
            objTituloDestino.Vencimento_Atual = objOrigem.Vencimento_Atual;
            objTituloDestino.Observacoes = objOrigem.Observacoes;
            objTituloDestino.Banco_Portador = objOrigem.Banco_Portador;
            objTituloDestino.Banco_de_Baixa = objOrigem.Banco_de_Baixa;
            objTituloDestino.Carteira = objOrigem.Carteira;
            objTituloDestino.Tipo_Pagamento = objOrigem.Tipo_Pagamento;
            objTituloDestino.Pedido_Compra = objOrigem.Pedido_Compra;
            objTituloDestino.Pedido_Compra_Item = objOrigem.Pedido_Compra_Item;
            objTituloDestino.Pedido_Venda_ID = objOrigem.Pedido_Venda_ID;
            objTituloDestino.Cartao_Administradora_ID = objOrigem.Cartao_Administradora_ID;
            objTituloDestino.Cartao_Bandeira_ID = objOrigem.Cartao_Bandeira_ID;

            return objTituloDestino;
        }

        public Exception Duplicar(clsTitulo_Receber objOrigem)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);

                clsTitulo_Receber objTituloDestino = Copiar_Para_Novo(objOrigem, mySessao);
                // The emission date comes from the database server clock, not the local machine.
                objTituloDestino.Data_Emissao = objConexao.Pegar_Data_Servidor();

                Titulo = objTituloDestino;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        public Exception Carregar(clsTitulo_Receber objTitulo)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);

                // The new title is bound to this method's connection, so the Carregar call and the
                // Cliente read below use it.
                myTitulo = new clsTitulo_Receber(mySessao, objConexao);

                // Only Pkey is checked. When Pkey is blank, the method returns an error while
                // myTitulo already holds the new empty title.
                if (!objTitulo.Pkey.IsNullOrWhiteSpace())
                {
                    myTitulo.Pkey = objTitulo.Pkey;
                    myTitulo.Carregar();

                    // Reads Cliente and discards the value, so its getter runs here, before
                    // finally closes the connection.
                    _ = myTitulo.Cliente;

                    return null;
                }
                else
                {
                    return new Exception("ID ou Pkey do título não informado.");
                }

            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
