using System;
using System.ComponentModel;
using System.Data;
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

        #region Edição pelo grid
        // The grid edits of uscManutencao_Titulos_Sintetico_Receber, written from that caller as the payable twin
        // (Titulo_Pagar.Alterar_*) writes them, on the receivable's procedures of the same names.

        /// <summary>
        /// The value must be above zero, and the title may hold only its issue movement; otherwise the value changes
        /// through an adjustment movement.
        /// </summary>
        public static Exception Alterar_Valor_Emissao(ConexaoSqlClient objConexao, clsSessao sessao, int Tore_ID, decimal novo_valor)
        {
            try
            {
                if (novo_valor <= 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O valor do título deve ser maior que zero.");
                }

                Stored_Procedure spMovimentos = new Stored_Procedure("sp_Negocios_Titulo_Receber_Movimentos_Carregar");
                spMovimentos.Adicionar_Parametro("@tore_id", SqlDbType.Int, Tore_ID, false);
                objConexao.Carregar_Stored_Procedure(spMovimentos);
                // One row means only the issue movement exists. Both 0 and 2 or more refuse the change.
                if (spMovimentos.Retorno_DataSet.Tables[0].Rows.Count != 1)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este título possui outras movimentações além da de emissão. Somente títulos sem movimentação podem ter valor alterado via grid. Para os demais títulos efetue a alteração pelo método clássico, utilizando movimentação financeira de ajuste de valor.");
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Receber_Alterar_Valor_Emissao");
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@tore_id", SqlDbType.Int, Tore_ID);
                sp.Adicionar_Parametro("@novo_valor", SqlDbType.Decimal, novo_valor);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>The new issue date is checked against the stored due date.</summary>
        public static Exception Alterar_Data_Emissao(ConexaoSqlClient objConexao, clsSessao sessao, int Tore_ID, DateTime nova_data)
        {
            try
            {
                Exception retorno = Titulo_Validacoes.Validar_Datas(nova_data, _Pegar_Data(objConexao, "tore_due__date", Tore_ID));
                if (retorno != null) return retorno;

                return _Alterar(objConexao, sessao, Tore_ID, "sp_Negocios_Titulo_Receber_Alterar_Data_Emissao", "@nova_data", SqlDbType.DateTime, nova_data);
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>The new due date is checked against the stored issue date.</summary>
        public static Exception Alterar_Data_Vencimento(ConexaoSqlClient objConexao, clsSessao sessao, int Tore_ID, DateTime nova_data)
        {
            try
            {
                Exception retorno = Titulo_Validacoes.Validar_Datas(_Pegar_Data(objConexao, "tore_prin_date", Tore_ID), nova_data);
                if (retorno != null) return retorno;

                return _Alterar(objConexao, sessao, Tore_ID, "sp_Negocios_Titulo_Receber_Alterar_Data_Vencimento", "@nova_data", SqlDbType.DateTime, nova_data);
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>Document and description go straight to their procedures without local checks.</summary>
        public static Exception Alterar_Documento(ConexaoSqlClient objConexao, clsSessao sessao, int Tore_ID, string documento)
        {
            return _Alterar(objConexao, sessao, Tore_ID, "sp_Negocios_Titulo_Receber_Alterar_Documento", "@documento", SqlDbType.VarChar, documento);
        }

        public static Exception Alterar_Descricao(ConexaoSqlClient objConexao, clsSessao sessao, int Tore_ID, string descricao)
        {
            return _Alterar(objConexao, sessao, Tore_ID, "sp_Negocios_Titulo_Receber_Alterar_Descricao", "@descricao", SqlDbType.VarChar, descricao);
        }

        private static Exception _Alterar(ConexaoSqlClient objConexao, clsSessao sessao, int Tore_ID, string sProcedure, string sParametro, SqlDbType Tipo, object oValor)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure(sProcedure);
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@tore_id", SqlDbType.Int, Tore_ID);
                sp.Adicionar_Parametro(sParametro, Tipo, oValor);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// One stored date of the title (tore_prin_date or tore_due__date), read through the receivable's date procedure;
        /// a missing row or NULL gives DateTime.MinValue, which the date check lets pass.
        /// </summary>
        private static DateTime _Pegar_Data(ConexaoSqlClient objConexao, string sColuna, int Tore_ID)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Receber_Pegar_Datas");
            sp.Adicionar_Parametro("@tore_id", SqlDbType.Int, Tore_ID, false);
            objConexao.Carregar_Stored_Procedure(sp);

            DataTable dt = sp.Retorno_DataSet.Tables[0];
            if (dt.Rows.Count == 0 || dt.Rows[0][sColuna] == DBNull.Value) return DateTime.MinValue;

            return Convert.ToDateTime(dt.Rows[0][sColuna]);
        }
        #endregion
    }
}
