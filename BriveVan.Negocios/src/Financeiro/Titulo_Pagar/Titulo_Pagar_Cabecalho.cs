/*
 * Keeps one payable title for a screen and raises PropertyChanged when the Titulo property is
 * assigned. A title can start empty with Novo, be cloned with Duplicar through the static
 * Copiar_Para_Novo, or be read from the database by its Pkey with Carregar. Duplicar and Carregar
 * each build their own ConexaoSqlClient from the connection string held by the base class. They
 * close it in finally only if it is still open. They report failure by returning the caught
 * Exception instead of throwing, and a null return means success.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar_Cabecalho : ClasseBaseNegocios, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Titulo. Novo and Carregar write it directly, so they raise no
        /// PropertyChanged. Only Duplicar goes through the setter and notifies.
        /// </summary>
        clsTitulo_Pagar myTitulo;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, so the Titulo setter
        /// reports "Titulo" without passing it.
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public clsTitulo_Pagar Titulo
        {
            get { return this.myTitulo; }
            set
            {
                this.myTitulo = value;
                this.NotifyPropertyChanged();
            }
        }

        public Titulo_Pagar_Cabecalho(String sID_Sessao
                                    , String sString_Conexao)
            : base(sID_Sessao
                    , sString_Conexao)
        {

        }

        /// <summary>
        /// Replaces the current title with an empty one bound to the session. No change
        /// notification is raised.
        /// </summary>
        public void Novo()
        {
            myTitulo = new clsTitulo_Pagar(mySessao);
        }

        /// <summary>
        /// Builds an unsaved title under the given session from the listed business fields of the
        /// source. Identifiers, the issue date and any field not listed keep the new object's
        /// defaults. The cost center apportionment list is copied into a new List, so adding or
        /// removing entries on the copy does not change the source's list.
        /// </summary>
        public static clsTitulo_Pagar Copiar_Para_Novo(clsTitulo_Pagar objOrigem, clsSessao objSessao)
        {
            clsTitulo_Pagar objDestino =
                                    new clsTitulo_Pagar(objSessao)
                                    {
                                        Filial = objOrigem.Filial,
                                        Fornecedor = objOrigem.Fornecedor,
                                        Tipo_Movimento_Financeiro_Emissao = objOrigem.Tipo_Movimento_Financeiro_Emissao,
                                        Conta_Fluxo_Caixa = objOrigem.Conta_Fluxo_Caixa,
                                        Descricao = objOrigem.Descricao,
                                        Documento = objOrigem.Documento,
                                        Numero_Parcela = objOrigem.Numero_Parcela,
                                        Valor_Emissao = objOrigem.Valor_Emissao,
                                        Vencimento_Atual = objOrigem.Vencimento_Atual,
                                        Observacoes = objOrigem.Observacoes,
                                        Banco_Portador = objOrigem.Banco_Portador,
                                        Banco_de_Baixa = objOrigem.Banco_de_Baixa,
                                        Carteira = objOrigem.Carteira,
                                        Tipo_Pagamento = objOrigem.Tipo_Pagamento,
                                        Centros_Custo_Rateio = new System.Collections.Generic.List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>(objOrigem.Centros_Custo_Rateio),
                                        Pedido_Compra = objOrigem.Pedido_Compra,
                                        Pedido_Compra_Item = objOrigem.Pedido_Compra_Item,
                                        Pedido_Venda_ID = objOrigem.Pedido_Venda_ID,
                                        Projeto = objOrigem.Projeto
                                    };

            return objDestino;
        }

        /// <summary>
        /// Clones objOrigem into Titulo and then sets Data_Emissao from the database server's date,
        /// so the copy is dated by the server and not by the local clock. Assigning through the
        /// Titulo setter notifies bound views.
        /// </summary>
        public Exception Duplicar(clsTitulo_Pagar objOrigem)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                clsTitulo_Pagar obbjDestino = Titulo_Pagar_Cabecalho.Copiar_Para_Novo(objOrigem, mySessao);
                obbjDestino.Data_Emissao = objConexao.Pegar_Data_Servidor();

                this.Titulo = obbjDestino;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection may never have reached Open, for example when the constructor or
                // the server date call throws. It is closed only when its state is Open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Only Pkey is taken from objTitulo. A fresh title bound to the new connection is loaded
        /// from the database. The fresh object is already in myTitulo before the Pkey check, so a
        /// blank Pkey leaves an empty title there and returns an exception without querying.
        /// </summary>
        public Exception Carregar(clsTitulo_Pagar objTitulo)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                myTitulo = new clsTitulo_Pagar(mySessao, objConexao);

                if (!objTitulo.Pkey.IsNullOrWhiteSpace())
                {
                    myTitulo.Pkey = objTitulo.Pkey;
                    myTitulo.Carregar();
                    var forn = myTitulo.Fornecedor;
                    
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
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

    }
}
