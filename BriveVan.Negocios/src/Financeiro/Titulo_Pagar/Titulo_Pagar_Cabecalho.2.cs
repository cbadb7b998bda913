/*
 * Manages the header of a payable title: one clsTitulo_Pagar that can be started blank, filled by
 * copying another title, or loaded from the database by its Pkey. Replacing the title through the
 * Titulo property raises PropertyChanged, while Novo and Carregar assign the field directly and
 * leave notification to the caller. Each database method opens its own connection and closes it in
 * finally when it is open, and reports failure as a returned Exception.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{ 
    public class Titulo_Pagar_Cabecalho : ClasseBaseNegocios, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {

                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private clsTitulo_Pagar myTitulo;
        public clsTitulo_Pagar Titulo
        {
            get { return myTitulo; }
            set 
            {
                myTitulo = value; 
                NotifyPropertyChanged("Titulo");
            }
        }

        public Titulo_Pagar_Cabecalho(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
            
        }

        /// <summary>
        /// Replaces the title with a blank one for this session, without notification.
        /// </summary>
        public void Novo()
        {
            myTitulo = new clsTitulo_Pagar(mySessao);
        }

        /// <summary>
        /// Copies the business fields of a title into a new one for the given session. ID, Pkey and
        /// emission date are not copied, so the result does not carry the origin's identity.
        /// Centros_Custo_Rateio gets a new list, so adding or removing entries in the copy leaves
        /// the origin's list unchanged.
        /// </summary>
        public static clsTitulo_Pagar Copiar_Para_Novo(clsTitulo_Pagar objOrigem, clsSessao objSessao)
        {
            clsTitulo_Pagar objNovo = new clsTitulo_Pagar(objSessao);

            objNovo.Filial = objOrigem.Filial;
            objNovo.Fornecedor = objOrigem.Fornecedor;
            objNovo.Tipo_Movimento_Financeiro_Emissao = objOrigem.Tipo_Movimento_Financeiro_Emissao;
            objNovo.Conta_Fluxo_Caixa = objOrigem.Conta_Fluxo_Caixa;
            objNovo.Descricao = objOrigem.Descricao;
            objNovo.Documento = objOrigem.Documento;
            objNovo.Numero_Parcela = objOrigem.Numero_Parcela;
            objNovo.Valor_Emissao = objOrigem.Valor_Emissao;
            objNovo.Vencimento_Atual = objOrigem.Vencimento_Atual;
            objNovo.Observacoes = objOrigem.Observacoes;
            objNovo.Banco_Portador = objOrigem.Banco_Portador;
            objNovo.Banco_de_Baixa = objOrigem.Banco_de_Baixa;
            objNovo.Carteira = objOrigem.Carteira;
            objNovo.Tipo_Pagamento = objOrigem.Tipo_Pagamento;
            objNovo.Centros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>(objOrigem.Centros_Custo_Rateio);
            objNovo.Pedido_Compra = objOrigem.Pedido_Compra;
            objNovo.Pedido_Compra_Item = objOrigem.Pedido_Compra_Item;
            objNovo.Pedido_Venda_ID = objOrigem.Pedido_Venda_ID;
            objNovo.Projeto = objOrigem.Projeto;

            return objNovo;
        }

        /// <summary>
        /// Uses the copy with the server's current date as its emission date, then sets it through
        /// Titulo so bound views are notified.
        /// </summary>
        public Exception Duplicar(clsTitulo_Pagar objOrigem)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                clsTitulo_Pagar objNovo = Copiar_Para_Novo(objOrigem, mySessao);

                objNovo.Data_Emissao = objConexao.Pegar_Data_Servidor();

                Titulo = objNovo;

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Loads by Pkey only: a blank Pkey returns an error without loading, even when an ID is
        /// set. The title field is replaced by a blank title before that check, so a failed call
        /// leaves the header empty. The new title gets the connection so its own Carregar can
        /// query, and finally closes that connection afterwards.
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

                    var fornecedor = myTitulo.Fornecedor;

                    return null;
                }
                else
                {
                    return new Exception("ID ou Pkey do título não informado.");
                }
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
