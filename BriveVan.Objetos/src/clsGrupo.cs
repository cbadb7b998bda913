/*
 * Manages a clsGrupo record: a GUID key, Nome, Observacoes, an Inativo flag and a list of member
 * clsUsuario objects. Salvar inserts when ID is blank and updates otherwise. Carregar reads the
 * group row from the first result table and its members from the second. Adicionar_Usuario and
 * Excluir_Usuario change membership in the database first and then bring the in-memory list in
 * step. The remaining methods grant, revoke and test the group's access to a clsMenu or
 * clsDiretiva, and directive changes are also recorded with clsCALTARIX_Evento. The group whose ID
 * matches cntGrupo_Todos cannot be updated and its membership cannot be changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsGrupo : ClasseBase
	{
        /// <summary>
        /// Key of the built-in group. Fixo_Interno parses both sides as GUIDs, so case or
        /// formatting differences in ID still match.
        /// </summary>
        public const string cntGrupo_Todos = "00000000-0000-0000-0000-000000000000";
        /// <summary>
        /// Message text saying that the built-in group stands for all users, that its member list
        /// is rebuilt automatically at each startup, and that users therefore cannot be added or
        /// removed.
        /// </summary>
        public const string cntGrupo_Todos_Aviso = "O grupo \"Todos\" é um registro interno do sistema: " +
                                                   "ele representa todos os usuários existentes e sua relação de membros é refeita " +
                                                   "automaticamente a cada inicialização. Por isso não é possível incluir ou remover usuários nele.";

        #region Propriedades

        /// <summary>
        /// False for a blank ID. An ID that is not GUID text makes Guid.Parse throw
        /// FormatException.
        /// </summary>
        public bool Fixo_Interno
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ID))
                    return false;
                else
                    return Guid.Parse(ID) == Guid.Parse(cntGrupo_Todos);
            }
        }

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public bool Inativo { get; set; } = false;

        /// <summary>
        /// Replaced with a new list on each load. Its entries carry only an ID and are not loaded.
        /// </summary>
        public List<clsUsuario> Usuarios { get; private set; } = new List<clsUsuario>();


        #endregion

        #region Construtores

        public clsGrupo(clsSessao objSessao) : base(objSessao) { }
        public clsGrupo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGrupo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        #region Salvar

        /// <summary>
        /// Nome is required. With a blank ID a new row is inserted and the database's GUID key is
        /// returned. Otherwise the row with this ID is updated, unless it is the built-in group.
        /// Nome and Observacoes are trimmed before sending.
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsGrupo_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                if (this.Fixo_Interno)
                {
                    // Checked only on the update path. A new group has no ID yet, so it can never
                    // be the built-in one.
                    throw Erros.Traduzir_Erro(new SomenteLeitura_Exception("Grupo interno do sistema [" + Nome.Trim() + "]"));
                }

                objSP = new Stored_Procedure("sp_clsGrupo_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            }

            objSP.Adicionar_Parametro("@cgrp_name", SqlDbType.VarChar, Nome.Trim(), false);
            objSP.Adicionar_Parametro("@cgrp_desc", SqlDbType.VarChar, Observacoes.Trim(), false);
            objSP.Adicionar_Parametro("@cgrp_inativo", SqlDbType.Bit, Inativo, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank here only after an insert. In that case the returned key becomes
            // ID and the object counts as loaded; an update leaves myCarregado untouched.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion
        #region Carregar

        /// <summary>
        /// Expects the procedure to return two tables: the group row, then its member rows. Returns
        /// true only when the group row exists.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.dsDataSet_Populado);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();

            objSP = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cgrp_pkey"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["cgrp_name"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["cgrp_desc"].ToString();
            // Convert.ToBoolean throws InvalidCastException if cgrp_inativo is NULL.
            this.Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cgrp_inativo"]);

            // A fresh list is built so that repeated loads do not accumulate members.
            this.Usuarios = new List<clsUsuario>();

            foreach (DataRow objRow in dsQry.Tables[1].Rows)
            {
                // Each member shares this object's session and connection but gets only its ID,
                // with no load.
                clsUsuario objUsuario = new clsUsuario(mySessao, myConexao);
                objUsuario.ID = objRow["cusg_cuse_fkey"].ToString();
                this.Usuarios.Add(objUsuario);
            }
        }

        #endregion
        #region Adicionar_Usuario

        /// <summary>
        /// After validation the membership is written to the database. The list gains the user only
        /// when no entry has the same ID once both are trimmed and upper-cased, so " ab " and "AB"
        /// count as one.
        /// </summary>
        public void Adicionar_Usuario(clsUsuario objUsuario)
        {
            _Validar_Manutencao_Usuario(objUsuario);

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Adicionar_Usuario");
            objSP.Adicionar_Parametro("@cusg_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@cusg_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
             
            if (!this.Usuarios.Exists(item => item.ID.Trim().ToUpper() == objUsuario.ID.Trim().ToUpper()))
                this.Usuarios.Add(objUsuario);
        }

        #endregion
        #region Excluir_Usuario

        /// <summary>
        /// Removes every list entry whose ID matches after trimming and upper-casing. The list
        /// changes only after the database call succeeds.
        /// </summary>
        public void Excluir_Usuario(clsUsuario objUsuario)
        {
            _Validar_Manutencao_Usuario(objUsuario);

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Excluir_Usuario");
            objSP.Adicionar_Parametro("@cusg_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@cusg_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            this.Usuarios.RemoveAll(item => item.ID.Trim().ToUpper() == objUsuario.ID.Trim().ToUpper());
        }

        /// <summary>
        /// The checks run in this order: group ID, null user, user ID, then built-in group. So a
        /// blank group ID is reported even when objUsuario is null.
        /// </summary>
        private void _Validar_Manutencao_Usuario(clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (objUsuario == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objUsuario"));
            }

            if (string.IsNullOrWhiteSpace(objUsuario.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuario.ID"));
            }

            if (this.Fixo_Interno)
            {
                throw Erros.Traduzir_Erro(new SomenteLeitura_Exception("Relação de usuários do grupo interno do sistema [" + Nome.Trim() + "]"));
            }
        }

        #endregion

        #region Acessos/Diretivas

        #region Menus

        public void Conceder_Acesso(clsMenu objMenu)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Conceder_Acesso_Menu");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Excluir_Acesso(clsMenu objMenu)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Excluir_Acesso_Menu");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Reads the Total column from the first row of the first table. The result is true when
        /// Total is above zero, and Convert.ToInt16 throws OverflowException for a Total above
        /// 32767.
        /// </summary>
        public bool Possui_Acesso(clsMenu objMenu)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Possui_Acesso_Menu");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            return (Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0);
        }

        #endregion
        #region Diretivas

        /// <summary>
        /// The directive ID is sent as VarChar, unlike the menu ID, which is sent as
        /// UniqueIdentifier.
        /// </summary>
        public bool Possui_Acesso(clsDiretiva objDiretiva)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Possui_Acesso_Diretiva");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            return (Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0);
        }


        /// <summary>
        /// Requires an ID and a loaded object, so Nome is filled for the event record. The grant is
        /// executed before the event is registered, so a failure while logging leaves the grant in
        /// place.
        /// </summary>
        public void Conceder_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!Carregado)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Este método exige que o objeto esteja carregado para ser executado."));
            }


            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Conceder_Acesso_Diretiva");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID, false);

            myConexao.Executar_Stored_Procedure(objSP);

            // Builds the full event parameters from the simple ones. Fonte and Info_Observacoes
            // are copied, Documento and Info_Chave come from the directive, and the group's ID and
            // Nome are added to Info_Observacoes_XML.
            clsCALTARIX_Evento_Params_Full objLog_Params = new clsCALTARIX_Evento_Params_Full();
            objLog_Params.Fonte = Log_Params.Fonte;
            objLog_Params.Info_Observacoes = Log_Params.Info_Observacoes;

            objLog_Params.Documento = objDiretiva.Nome;
            objLog_Params.Info_Chave = objDiretiva.ID;

            objLog_Params.Info_Observacoes_XML.Add("Grupo_ID", this.ID);
            objLog_Params.Info_Observacoes_XML.Add("Nome", this.Nome);

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Objetos.Eventos.eEventos.Seguranca_Diretiva_Habilitada, objLog_Params);
        }

        /// <summary>
        /// Unlike Conceder_Acesso, this checks neither ID nor Carregado. The Nome recorded in the
        /// event is whatever the property holds, which is empty if it was never set or loaded.
        /// </summary>
        public void Excluir_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Excluir_Acesso_Diretiva");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID, false);

            myConexao.Executar_Stored_Procedure(objSP);

            clsCALTARIX_Evento_Params_Full objLog_Params = new clsCALTARIX_Evento_Params_Full();
            objLog_Params.Fonte = Log_Params.Fonte;
            objLog_Params.Info_Observacoes = Log_Params.Info_Observacoes;

            objLog_Params.Documento = objDiretiva.Nome;
            objLog_Params.Info_Chave = objDiretiva.ID;

            objLog_Params.Info_Observacoes_XML.Add("Grupo_ID", this.ID);
            objLog_Params.Info_Observacoes_XML.Add("Nome", this.Nome);

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Objetos.Eventos.eEventos.Seguranca_Diretiva_Desabilitada, objLog_Params);
        }

        #endregion
        #endregion

        #endregion
    }
}
