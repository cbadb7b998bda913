/*
 * Links one AI credential to either a group or a user, and saves or removes that link through
 * stored procedures. The kind of link is not stored: Tipo is worked out from whether Grupo_ID is
 * filled, and Inserir, Mesmo_Alvo and Carregar_Da_Linha all follow that same rule. Inserir takes
 * the new ID from the procedure's return value, and Excluir needs that ID. Rows loaded by
 * clsIA_Credencial.Listar_Acessos also carry a display name and an inactive flag.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.IA
{
    /// <summary>Vínculo de acesso a uma credencial (Grupo OU Usuário). Tipo é derivado.</summary>
    public class clsIA_Credencial_Acesso : ClasseBase
    {
        public enum eTipo
        {
            Grupo = 0,
            Usuario = 1
        }

        /// <summary>
        /// Any non-blank Grupo_ID makes this a group link. Otherwise it counts as a user link, even
        /// when Usuario_ID is blank too.
        /// </summary>
        public eTipo Tipo => Grupo_ID.IsNullOrWhiteSpace() ? eTipo.Usuario : eTipo.Grupo;
        public string Tipo_Texto => Tipo == eTipo.Grupo ? "Grupo" : "Usuário";

        /// <summary>
        /// Set only by Inserir or Carregar_Da_Linha; int.MinValue means the link has not been
        /// saved.
        /// </summary>
        public int ID { get; private set; } = int.MinValue;
        public int Credencial_ID { get; set; } = int.MinValue;
        public string Grupo_ID { get; set; } = string.Empty;
        public string Usuario_ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Inativo { get; set; } = false;


        #region construtores


        public clsIA_Credencial_Acesso(clsSessao objSessao) : base(objSessao)
        { }

        public clsIA_Credencial_Acesso(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsIA_Credencial_Acesso(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }


        #endregion


        #region métodos


        private void Salvar() { }


        /// <summary>Igualdade por alvo: mesmo Grupo OU mesmo Usuario.</summary>
        public bool Mesmo_Alvo(clsIA_Credencial_Acesso objOutro)
        {
            // A null argument never matches, so callers can compare against a missing link without
            // a check.
            if (objOutro == null) return false;

            // Compares trimmed IDs ignoring case, so " ab12 " and "AB12" match. A group link never
            // matches a user link, even if the ID texts are equal.
            if (Tipo == eTipo.Grupo)
                return objOutro.Tipo == eTipo.Grupo && string.Equals(Grupo_ID.Trim(), objOutro.Grupo_ID.Trim(), StringComparison.OrdinalIgnoreCase);

            return objOutro.Tipo == eTipo.Usuario && string.Equals(Usuario_ID.Trim(), objOutro.Usuario_ID.Trim(), StringComparison.OrdinalIgnoreCase);
        }


        public void Inserir()
        {
            if (Credencial_ID == int.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Credencial"));
            // At least one target is required. If both are filled, the group is used below and
            // Usuario_ID is not sent.
            if (Grupo_ID.IsNullOrWhiteSpace() && Usuario_ID.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo ou Usuário"));

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_clsIA_Credencial_Acesso_Inserir");
            objSPBanco.Adicionar_Parametro("@iaace_iacrd_id", SqlDbType.Int, Credencial_ID, false);

            if (!Grupo_ID.IsNullOrWhiteSpace())
                objSPBanco.Adicionar_Parametro("@iaace_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Grupo_ID.Trim()), false);
            else
                objSPBanco.Adicionar_Parametro("@iaace_cuse_fkey", SqlDbType.Char, Usuario_ID, false);

            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
                objSPBanco.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID), false);

            objSPBanco.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPBanco);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // The procedure's return value becomes the ID, which Excluir needs later.
            ID = Convert.ToInt32(objSPBanco.Retorno_Valor);

            myCarregado = true;
        }


        public void Excluir()
        {
            // Only a saved link, with an ID from Inserir or a loaded row, can be deleted.
            if (ID == int.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_clsIA_Credencial_Acesso_Excluir");
            objSPBanco.Adicionar_Parametro("@iaace_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPBanco);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }


        internal void Carregar_Da_Linha(DataRow drAcesso)
        {
            myCarregado = true;

            ID = Convert.ToInt32(drAcesso["iaace_id"]);
            Credencial_ID = Convert.ToInt32(drAcesso["iaace_iacrd_id"]);
            // A null column becomes an empty string, so Tipo gives the right kind for loaded rows
            // too.
            Grupo_ID = drAcesso["iaace_cgrp_fkey"] == DBNull.Value ? string.Empty : drAcesso["iaace_cgrp_fkey"].ToString();
            Usuario_ID = drAcesso["iaace_cuse_fkey"] == DBNull.Value ? string.Empty : drAcesso["iaace_cuse_fkey"].ToString();
            // nome and inativo are read from the listing procedure's result set.
            Nome = drAcesso["nome"].ToString();
            Inativo = Convert.ToBoolean(drAcesso["inativo"]);
        }

        #endregion

    }
}
