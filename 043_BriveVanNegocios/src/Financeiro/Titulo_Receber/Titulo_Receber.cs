using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
    /// <summary>
    /// One receivable title as a header plus its movements, as the receivable screens edit it (the
    /// counterpart of Titulo_Pagar; missing from every part, written from those screens). It raises
    /// PropertyChanged when either part is replaced.
    /// </summary>
    public class Titulo_Receber : ClasseBaseNegocios, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private Titulo_Receber_Cabecalho myCabecalho;
        public Titulo_Receber_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }

        private Titulo_Receber_Movimentos myMovimentos;
        public Titulo_Receber_Movimentos Movimentos
        {
            get { return myMovimentos; }
            private set
            {
                myMovimentos = value;
                NotifyPropertyChanged();
            }
        }

        public bool Carregado { get; private set; } = false;

        /// <summary>
        /// Novo runs first so the header exists before the given title is assigned to it.
        /// </summary>
        public Titulo_Receber(string sID_Sessao, string sString_Conexao, clsTitulo_Receber objTitulo)
            : base(sID_Sessao, sString_Conexao)
        {
            Novo();
            myCabecalho.Titulo = objTitulo;
        }

        public Titulo_Receber(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
            Novo();
        }

        /// <summary>
        /// Loads the title whose Pkey Cabecalho.Titulo carries. Carregado becomes true only when the
        /// header loads; the movements load either way, and the header's error is returned.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                clsTitulo_Receber objTitulo = new clsTitulo_Receber((clsSessao)null);
                objTitulo.ID = myCabecalho.Titulo.ID;
                objTitulo.Pkey = myCabecalho.Titulo.Pkey;

                myCabecalho = new Titulo_Receber_Cabecalho(mySessao.ID, myString_Conexao);
                Exception e = myCabecalho.Carregar(objTitulo);
                if (e == null)
                {
                    NotifyPropertyChanged("Cabecalho");
                    Carregado = true;
                }

                myMovimentos = new Titulo_Receber_Movimentos(mySessao.ID, myString_Conexao);
                myMovimentos.Carregar(objTitulo);
                NotifyPropertyChanged("Movimentos");

                return e;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Discards the current header and movements and marks the object as not loaded.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Titulo_Receber_Cabecalho(mySessao.ID, myString_Conexao);
            myCabecalho.Novo();

            myMovimentos = new Titulo_Receber_Movimentos(mySessao.ID, myString_Conexao);

            Carregado = false;
        }

        /// <summary>
        /// The dates are checked first (a failure is returned before anything is written); the
        /// title then saves on its own connection, which is closed and detached afterwards.
        /// </summary>
        public Exception Salvar()
        {
            Exception retorno = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                retorno = Titulo_Validacoes.Validar_Datas(objConexao, "Account_ToReceive", "tore", myCabecalho.Titulo.Pkey, myCabecalho.Titulo.Data_Emissao, myCabecalho.Titulo.Vencimento_Atual);
                if (retorno != null) return retorno;

                ((ClasseBase)myCabecalho.Titulo).Conexao = objConexao;
                myCabecalho.Titulo.Salvar();
            }
            catch (Exception e)
            {
                retorno = e;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
                ((ClasseBase)myCabecalho.Titulo).Conexao = null;
            }

            return retorno;
        }
    }
}
