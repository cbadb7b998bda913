/*
 * Represents one grant of a credential to either a group or a user, and inserts or deletes it
 * through stored procedures. The kind of target is not stored separately. Tipo is derived from
 * whether Grupo_ID is blank, and Inserir, Mesmo_Alvo and Tipo_Texto all follow that rule. An
 * instance is either filled from a listing row by Carregar_Da_Linha or built by the caller and
 * saved with Inserir, which sets ID. Excluir then needs that ID.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.IA
{
    public class clsIA_Credencial_Acesso : ClasseBase
    {

        public enum eTipo
        {
            Grupo = 0,
            Usuario = 1
        }

        /// <summary>
        /// Set only by Inserir or Carregar_Da_Linha. int.MinValue means the grant has not been
        /// saved yet.
        /// </summary>
        public int ID { get; private set; } = int.MinValue;

        public int Credencial_ID { get; set; } = int.MinValue;

        /// <summary>
        /// Guid do grupo quando o acesso é por grupo; string vazia quando é por usuário.
        /// </summary>
        public string Grupo_ID { get; set; } = string.Empty;

        /// <summary>
        /// ID do usuário quando o acesso é por usuário; string vazia quando é por grupo.
        /// </summary>
        public string Usuario_ID { get; set; } = string.Empty;

        /// <summary>
        /// Descrição resolvida (nome do grupo ou login do usuário).
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Situação do grupo ou usuário referenciado.
        /// </summary>
        public bool Inativo { get; set; }

        /// <summary>
        /// A blank Grupo_ID always gives Usuario, even when Usuario_ID is also blank. When both IDs
        /// are filled, Grupo wins.
        /// </summary>
        public eTipo Tipo
        {
            get
            {
                return Grupo_ID.IsNullOrWhiteSpace() ? eTipo.Usuario : eTipo.Grupo;
            }
        }

        public string Tipo_Texto
        {
            get
            {
                return Tipo == eTipo.Grupo ? "Grupo" : "Usuário";
            }
        }

        public clsIA_Credencial_Acesso(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsIA_Credencial_Acesso(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsIA_Credencial_Acesso(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Indica se o outro acesso tem o mesmo alvo (grupo ou usuário) desta instância.
        /// </summary>
        public bool Mesmo_Alvo(clsIA_Credencial_Acesso objOutro)
        {
            // A null argument never counts as the same target.
            if (objOutro == null)
            {
                return false;
            }

            if (Tipo == eTipo.Grupo)
            {
                // Both IDs are trimmed and compared case-insensitively, so " ABC " matches "abc".
                // A group grant never matches a user grant, even when the ID strings are equal.
                return objOutro.Tipo == eTipo.Grupo && string.Equals(Grupo_ID.Trim(), objOutro.Grupo_ID.Trim(), StringComparison.OrdinalIgnoreCase);
            }

            return objOutro.Tipo == eTipo.Usuario && string.Equals(Usuario_ID.Trim(), objOutro.Usuario_ID.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public void Inserir()
        {
            if (Credencial_ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Credencial"));
            }

            // At least one target is required. When both are filled, only the group is sent, which
            // agrees with Tipo.
            if (Grupo_ID.IsNullOrWhiteSpace() && Usuario_ID.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Grupo ou Usuário"));
            }

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsIA_Credencial_Acesso_Inserir");

            objStoredProcedure.Adicionar_Parametro("@iaace_iacrd_id", SqlDbType.Int, Credencial_ID);

            if (!Grupo_ID.IsNullOrWhiteSpace())
            {
                // Guid.Parse throws FormatException for text that is not a GUID, and it does so
                // before the procedure runs.
                objStoredProcedure.Adicionar_Parametro("@iaace_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Grupo_ID.Trim()));
            }
            else
            {
                // The user ID is sent exactly as given, without the trim applied to the group ID.
                objStoredProcedure.Adicionar_Parametro("@iaace_cuse_fkey", SqlDbType.Char, Usuario_ID);
            }

            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
            {
                objStoredProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));
            }

            objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The new row key from the return parameter becomes ID, which Excluir needs.
            ID = Convert.ToInt32(objStoredProcedure.Retorno_Valor);
            myCarregado = true;
        }

        public void Excluir()
        {
            // Needs an ID from Inserir or from a loaded row.
            if (ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsIA_Credencial_Acesso_Excluir");

            objStoredProcedure.Adicionar_Parametro("@iaace_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Expects the columns of the listing procedure, including the resolved nome and inativo. A
        /// NULL foreign key becomes an empty string, so a row with only a user key resolves to Tipo
        /// Usuario.
        /// </summary>
        internal void Carregar_Da_Linha(DataRow drAcesso)
        {
            myCarregado = true;

            ID = Convert.ToInt32(drAcesso["iaace_id"]);
            Credencial_ID = Convert.ToInt32(drAcesso["iaace_iacrd_id"]);
            Grupo_ID = drAcesso["iaace_cgrp_fkey"] == DBNull.Value ? string.Empty : drAcesso["iaace_cgrp_fkey"].ToString();
            Usuario_ID = drAcesso["iaace_cuse_fkey"] == DBNull.Value ? string.Empty : drAcesso["iaace_cuse_fkey"].ToString();
            Nome = drAcesso["nome"].ToString();
            Inativo = Convert.ToBoolean(drAcesso["inativo"]);
        }
    }
}
