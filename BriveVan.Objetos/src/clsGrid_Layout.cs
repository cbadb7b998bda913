/*
 * Stores named clsGrid_Layout records keyed by GUID text. Each holds the Layout text for the
 * component given by Componente_ID. Salvar inserts a record tagged with the current session's ID.
 * Alterar, Excluir, Tornar_Padrao and Tornar_Publico each act on the saved record by ID through
 * their own stored procedure. Padrao and Publico change in memory only after their procedure
 * succeeds. Sessao_Criacao lazily loads a clsSessao from the stored session key.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsGrid_Layout : ClasseBase
    {
        /// <summary>
        /// Key of a clsSessao. Sessao_Criacao attempts a load only while this is not an empty
        /// string.
        /// </summary>
        private string myGrlay_sessa_id = string.Empty;

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Publico { get; set; } = false;
        /// <summary>
        /// The setter is private, so Tornar_Padrao is the only shown way this value changes.
        /// </summary>
        public bool Padrao { get; private set; } = false;
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public string Layout { get; set; } = string.Empty;

        public string Componente_ID { get; set; } = string.Empty;

        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // The comparison is with string.Empty only, so a value made of spaces would still
                // attempt a load. An open shared connection is reused; otherwise the clsSessao
                // gets its own connection, which is closed after Carregar.
                if (mySessao_Criacao == null && myGrlay_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myGrlay_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myGrlay_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }

        public clsGrid_Layout(clsSessao objSessao) : base(objSessao) { }
        public clsGrid_Layout(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGrid_Layout(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Always runs the insert procedure; the caller must supply ID. ID and Componente_ID must
        /// be GUID text, or Guid.Parse throws FormatException before the try block, so that error
        /// is not translated.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsGrid_Layout_Inserir");

            objSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objSP.Adicionar_Parametro("@grlay_componente_id", SqlDbType.UniqueIdentifier, Guid.Parse(Componente_ID), false);
            objSP.Adicionar_Parametro("@grlay_nome", SqlDbType.VarChar, Nome, false);
            objSP.Adicionar_Parametro("@grlay_layout", SqlDbType.VarChar, Layout, false);
            // The session ID comes from the current session mySessao, not from myGrlay_sessa_id.
            objSP.Adicionar_Parametro("@grlay_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@grlay_publico", SqlDbType.Bit, Publico, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Updates the layout saved under ID. Only what is filled is changed: an empty Nome or Layout is sent as NULL and
        /// keeps the saved value.
        /// </summary>
        public void Alterar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrid_Layout_Alterar");
            objSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            // IsNullOrEmpty is used here, so a Nome of only spaces is not treated as empty and is
            // sent as given.
            objSP.Adicionar_Parametro("@grlay_nome", SqlDbType.VarChar, String.IsNullOrEmpty(Nome) ? (object)DBNull.Value : Nome, false);
            objSP.Adicionar_Parametro("@grlay_layout", SqlDbType.VarChar, String.IsNullOrEmpty(Layout) ? (object)DBNull.Value : Layout, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrid_Layout_Excluir");
            objSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Tornar_Padrao(bool Tornar_Padrao)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrid_Layout_Tornar_Padrao");
            objSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objSP.Adicionar_Parametro("@grlay_padrao", SqlDbType.Bit, Tornar_Padrao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                this.Padrao = Tornar_Padrao;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Same pattern as Tornar_Padrao. Publico is updated only after the procedure succeeds,
        /// while Salvar sends whatever Publico holds at insert time.
        /// </summary>
        public void Tornar_Publico(bool Tornar_Publico)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrid_Layout_Tornar_Publico");
            objSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objSP.Adicionar_Parametro("@grlay_publico", SqlDbType.Bit, Tornar_Publico, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                this.Publico = Tornar_Publico;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
         }
    }
}
