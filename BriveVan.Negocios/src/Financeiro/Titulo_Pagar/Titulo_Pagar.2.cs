/*
 * Holds one payable title as a header object plus its list of movements, and raises
 * PropertyChanged when either part is replaced so bound views can refresh. An instance starts
 * empty through Novo. Carregar then rebuilds the header and movements from the ID and Pkey of the
 * current title, and Salvar validates dates and writes the header's title on a fresh connection.
 * The static Alterar_ methods each edit one stored title by ID through a stored procedure, on a
 * connection the caller supplies and that these methods do not close. Every public operation
 * reports failure by returning an Exception instead of throwing, and returns null on success.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar : ClasseBaseNegocios, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; the property setters pass their
        /// own names explicitly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {

                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Titulo_Pagar_Cabecalho myCabecalho;
        public Titulo_Pagar_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged("Cabecalho");
            }
        }

        private Titulo_Pagar_Movimentos myMovimentos;
        public Titulo_Pagar_Movimentos Movimentos
        {
            get { return myMovimentos; }
            private set 
            {
                myMovimentos = value;
                NotifyPropertyChanged("Movimentos");
            }
        }

        /// <summary>
        /// True only after Carregar loads the header without error; Novo resets it to false.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        /// <summary>
        /// Novo runs first so the header and movements exist. The given title then replaces the
        /// blank one that Novo created, which lets a later Carregar read its ID and Pkey.
        /// </summary>
        public Titulo_Pagar(string sID_Sessao, string sString_Conexao, clsTitulo_Pagar objTitulo)
            : base(sID_Sessao, sString_Conexao)
        {
            Novo();
            myCabecalho.Titulo = objTitulo;
        }

        public Titulo_Pagar(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
            Novo();
        }

        /// <summary>
        /// Rebuilds both parts from the database using only the ID and Pkey of the current title,
        /// so the header must hold a title before the call. Fields are assigned directly, so
        /// notifications are raised by hand below. Movements are loaded even when the header fails,
        /// and the value returned is the header's result only.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                // A detached key holder, built with no session, carries the two keys into both
                // loads.
                clsTitulo_Pagar objTitulo = new clsTitulo_Pagar((clsSessao)null);
                objTitulo.ID = myCabecalho.Titulo.ID;
                objTitulo.Pkey = myCabecalho.Titulo.Pkey;

                myCabecalho = new Titulo_Pagar_Cabecalho(mySessao.ID, myString_Conexao);
                Exception e = myCabecalho.Carregar(objTitulo);

                // The header notification and the loaded flag follow only a successful header
                // load.
                if(e == null)
                {
                    NotifyPropertyChanged("Cabecalho");
                    Carregado = true;
                }

                myMovimentos = new Titulo_Pagar_Movimentos(mySessao.ID, myString_Conexao);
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
        /// Discards any loaded data: a blank header title and an empty movement list replace the
        /// old objects without raising PropertyChanged.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Titulo_Pagar_Cabecalho(mySessao.ID, myString_Conexao);
            myCabecalho.Novo();

            myMovimentos = new Titulo_Pagar_Movimentos(mySessao.ID, myString_Conexao);

            Carregado = false;
        }

        /// <summary>
        /// Opens its own connection, which finally closes whether validation fails, the save throws
        /// or the save succeeds.
        /// </summary>
        public Exception Salvar()
        {
            Exception retorno = null;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // Checks the title's emission and current due dates against the Account_ToPay
                // table before writing. A non-null result is returned as is, and nothing is saved.
                retorno = Titulo_Validacoes.Validar_Datas(objConexao, "Account_ToPay", "topa", myCabecalho.Titulo.Pkey, myCabecalho.Titulo.Data_Emissao, myCabecalho.Titulo.Vencimento_Atual);
                if (retorno != null) return retorno;

                // The title saves through the connection attached here; finally detaches it again
                // so the title does not keep a closed connection.
                myCabecalho.Titulo.Conexao = objConexao;
                myCabecalho.Titulo.Salvar();
            }
            catch (Exception e)
            {
                retorno = e;
            }
            finally 
            {
                objConexao?.Fechar();
                myCabecalho.Titulo.Conexao = null;
            }
            return retorno;
        }

        /// <summary>
        /// Changes the emission value of a title whose only movement is its emission. For example,
        /// a title with two rows in Account_ToPay_Moviment gets the informational error, and the
        /// procedure is not run.
        /// </summary>
        public static Exception Alterar_Valor_Emissao(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, decimal novo_valor)
        {
            try 
            {
                // Zero and negative values are rejected before any query runs.
                if (novo_valor <= 0)
                {
                    return new MensagemInformativa_Exception("O valor do título deve ser maior que zero.");
                }

                string sql_topa_pkey = string.Format("SELECT topa_pkey FROM Account_ToPay WHERE topa_id = {0}", Topa_ID);
                // The text key is looked up from the integer ID because the movement table links
                // by that key.
                string Topa_Pkey = objConexao.Pegar_Campo(sql_topa_pkey).ToString();

                string sql = "SELECT COUNT(0) AS Total FROM Account_ToPay_Moviment WHERE pamo_topa_fkey = '" + Topa_Pkey.Replace("'", "''") + "'";
                // Exactly one movement row must exist; a count of 0 and a count of 2 or more are
                // both rejected.
                if (Convert.ToInt32(objConexao.Pegar_Campo(sql)) != 1)
                {
                    return new MensagemInformativa_Exception("Este título possui outras movimentações além da de emissão. Somente títulos sem movimentação podem ter valor alterado via grid. Para os demais títulos efetue a alteração pelo método clássico, utilizando movimentação financeira de ajuste de valor.");
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Valor_Emissao");
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Topa_Pkey);
                sp.Adicionar_Parametro("@novo_valor", SqlDbType.Decimal, novo_valor);

                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        public static Exception Alterar_Data_Emissao(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, DateTime nova_data)
        {
            try
            {
                // The new emission date is validated against the stored topa_due__date of the same
                // title before the procedure changes it.
                Exception retorno = Titulo_Validacoes.Validar_Datas(nova_data, _Pegar_Data(objConexao, "topa_due__date", Topa_ID));
                if (retorno != null) return retorno;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Data_Emissao");
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@nova_data", SqlDbType.DateTime, nova_data);
                
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        public static Exception Alterar_Data_Vencimento(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, DateTime nova_data)
        {
            try
            {
                // Mirrors Alterar_Data_Emissao. The stored topa_prin_date is passed as the first
                // date and the new due date as the second, so Validar_Datas checks the pair in the
                // same order.
                Exception retorno = Titulo_Validacoes.Validar_Datas(_Pegar_Data(objConexao, "topa_prin_date", Topa_ID), nova_data);
                if (retorno != null) return retorno;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Data_Vencimento");
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@nova_data", SqlDbType.DateTime, nova_data);

                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Passes the document text straight to the procedure with no checks of its own.
        /// </summary>
        public static Exception Alterar_Documento(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, string documento)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Documento");
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@documento", SqlDbType.VarChar, documento);

                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        public static Exception Alterar_Descricao(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, string documento)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Descricao");
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@descricao", SqlDbType.VarChar, documento);

                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Reads one date column of a title by ID. A missing or NULL value becomes
        /// DateTime.MinValue, and that is what Validar_Datas then receives for that side of the
        /// pair.
        /// </summary>
        private static DateTime _Pegar_Data(ConexaoSqlClient objConexao, string sColuna, int Topa_ID)
        {
            object obj_Data = objConexao.Pegar_Campo(string.Format("SELECT {0} FROM Account_ToPay WHERE topa_id = {1}", sColuna, Topa_ID));
            if (obj_Data == null || obj_Data == DBNull.Value) return DateTime.MinValue;

            return Convert.ToDateTime(obj_Data);
        }
    }

}
