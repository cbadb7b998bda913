/*
 * Represents one payable title as a header plus its movements, and offers static edits that change
 * single fields through stored procedures. Instances start empty through Novo. Callers construct
 * one with a clsTitulo_Pagar whose ID and Pkey identify the title, then call Carregar, which
 * rebuilds both parts and raises PropertyChanged for each. Salvar validates the header's dates and
 * saves the title on a connection opened only for that call. The static Alterar_* methods take a
 * caller-supplied connection and a title ID, validate where needed, and return an exception, or
 * null for success.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar : ClasseBaseNegocios, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the name of the property whose setter calls this. Carregar
        /// passes the names explicitly because it writes the backing fields directly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Set to true only after Carregar loads the header successfully, and reset by Novo.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        private Titulo_Pagar_Cabecalho myCabecalho;
        public Titulo_Pagar_Cabecalho Cabecalho
        {
            get
            {
                return myCabecalho;
            }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }

        private Titulo_Pagar_Movimentos myMovimentos;
        public Titulo_Pagar_Movimentos Movimentos
        {
            get
            {
                return myMovimentos;
            }
            private set
            {
                myMovimentos = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Novo must run first because it creates myCabecalho, which the next line writes into.
        /// </summary>
        public Titulo_Pagar(string sID_Sessao, string sString_Conexao, clsTitulo_Pagar objTitulo) : base(sID_Sessao, sString_Conexao)
        {
            Novo();
            myCabecalho.Titulo = objTitulo;
        }


        public Titulo_Pagar(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
            Novo();
        }
        /// <summary>
        /// Copies only ID and Pkey from the current title into a fresh clsTitulo_Pagar, then
        /// replaces header and movements with new instances loaded from that key. Movements are
        /// loaded whatever the header result, and the value returned is the header's result.
        /// Carregado is set only on success and is not cleared on failure.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                // The key is copied before myCabecalho is replaced, because the new header no
                // longer holds the old title.
                clsTitulo_Pagar oTitulo = new clsTitulo_Pagar(null);
                oTitulo.ID = myCabecalho.Titulo.ID;

                oTitulo.Pkey = myCabecalho.Titulo.Pkey;

                myCabecalho = new Titulo_Pagar_Cabecalho(mySessao.ID, myString_Conexao);
                Exception ex = myCabecalho.Carregar(oTitulo);
                if (ex == null)
                {
                    NotifyPropertyChanged("Cabecalho");
                    Carregado = true;
                }

                myMovimentos = new Titulo_Pagar_Movimentos(mySessao.ID, myString_Conexao);
                myMovimentos.Carregar(oTitulo);
                NotifyPropertyChanged("Movimentos");
                return ex;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        /// <summary>
        /// Replaces both parts with empty instances. The header is also prepared through its own
        /// Novo, while the movements are only created.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Titulo_Pagar_Cabecalho(mySessao.ID, myString_Conexao);
            myCabecalho.Novo();

            myMovimentos = new Titulo_Pagar_Movimentos(mySessao.ID, myString_Conexao);

            Carregado = false;
        }
        /// <summary>
        /// Opens its own connection and validates the emission and current due dates against
        /// Account_ToPay for the title's Pkey. Only after that does it attach the connection to the
        /// title and save. The finally block closes the connection and detaches it from the title
        /// on every path, including the early return after a failed validation.
        /// </summary>
        public Exception Salvar()
        {
            Exception ex = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);
                ex = Titulo_Validacoes.Validar_Datas(objConexao, "Account_ToPay", "topa", myCabecalho.Titulo.Pkey, myCabecalho.Titulo.Data_Emissao, myCabecalho.Titulo.Vencimento_Atual);
                if (ex != null)
                {
                    return ex;
                }
                ((ClasseBase)myCabecalho.Titulo).Conexao = objConexao;
                myCabecalho.Titulo.Salvar();
            }
            catch (Exception exception)
            {
                ex = exception;
            }
            finally
            {
                objConexao?.Fechar();
                ((ClasseBase)myCabecalho.Titulo).Conexao = null;
            }
            return ex;
        }

        public static Exception Alterar_Valor_Emissao(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, decimal novo_valor)
        {
            try
            {
                // Zero or negative values, such as 0 or -5, are rejected before any query runs.
                if (novo_valor <= 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O valor do título deve ser maior que zero.");
                }
                // The key is read by ID because the movement table links to titles through
                // pamo_topa_fkey.
                string topa_pkey = objConexao.Pegar_Campo($"SELECT topa_pkey FROM Account_ToPay WHERE topa_id = {Topa_ID}").ToString();
                // Single quotes in the key are doubled so the key stays inside the SQL string
                // literal.
                string sql = "SELECT COUNT(0) AS Total FROM Account_ToPay_Moviment WHERE pamo_topa_fkey = '" + topa_pkey.Replace("'", "''") + "'";
                // Exactly one movement is allowed, the one created at emission. A count of 2, or
                // of 0, gets the informative message and nothing is changed.
                if (Convert.ToInt32(objConexao.Pegar_Campo(sql)) != 1)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este título possui outras movimentações além da de emissão. Somente títulos sem movimentação podem ter valor alterado via grid. Para os demais títulos efetue a alteração pelo método clássico, utilizando movimentação financeira de ajuste de valor.");
                }
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Valor_Emissao");
                sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", System.Data.SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@topa_pkey", System.Data.SqlDbType.Char, topa_pkey);
                sp.Adicionar_Parametro("@novo_valor", System.Data.SqlDbType.Decimal, novo_valor);
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public static Exception Alterar_Data_Emissao(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, DateTime nova_data)
        {
            try
            {
                // The new emission date goes first and the stored topa_due__date second. This is
                // the same emission-then-due order that Alterar_Data_Vencimento uses with
                // topa_prin_date and the new due date.
                var validacao = Titulo_Validacoes.Validar_Datas(nova_data, _Pegar_Data(objConexao, "topa_due__date", Topa_ID));
                if (validacao != null) return validacao;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Data_Emissao");
                sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", System.Data.SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@nova_data", System.Data.SqlDbType.DateTime, nova_data);
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public static Exception Alterar_Data_Vencimento(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, DateTime nova_data)
        {
            try
            {
                var validacao = Titulo_Validacoes.Validar_Datas(_Pegar_Data(objConexao, "topa_prin_date", Topa_ID), nova_data);
                if (validacao != null) return validacao;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Data_Vencimento");
                sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", System.Data.SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@nova_data", System.Data.SqlDbType.DateTime, nova_data);
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public static Exception Alterar_Documento(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, string documento)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Documento");
                sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", System.Data.SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@documento", System.Data.SqlDbType.VarChar, documento);
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public static Exception Alterar_Descricao(ConexaoSqlClient objConexao, clsSessao sessao, int Topa_ID, string documento)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Alterar_Descricao");
                sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, sessao.ID);
                sp.Adicionar_Parametro("@topa_id", System.Data.SqlDbType.Int, Topa_ID);
                sp.Adicionar_Parametro("@descricao", System.Data.SqlDbType.VarChar, documento);
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Reads one date column of the title by ID. A null or DBNull result yields
        /// DateTime.MinValue instead of throwing.
        /// </summary>
        private static DateTime _Pegar_Data(ConexaoSqlClient objConexao, string sColuna, int Topa_ID)
        {
            object oData = objConexao.Pegar_Campo($"SELECT {sColuna} FROM Account_ToPay WHERE topa_id = {Topa_ID}");
            if (oData == null || oData == DBNull.Value)
            {
                return DateTime.MinValue;
            }
            return Convert.ToDateTime(oData);
        }
    }
}
