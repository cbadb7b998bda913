using System;
using System.Collections.Generic;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Eventos; 

namespace BriveVan.Objetos
{
    /// <summary>
    /// User group with menu and directive grants. Directive changes are also written to the event
    /// log.
    /// </summary>
    public class clsGrupo : ClasseBase
    {
        /// <summary>
        /// Identificador único do registro na base de dados.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Nome do grupo de usuários.
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Observações do grupo de usuários.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Usuários participantes deste grupo.
        /// </summary>
        public List<clsUsuario> Usuarios { get; private set; } = new List<clsUsuario>();

        /// <summary>
        /// True caso o grupo esteja inativo, dando acesso a nenhum usuário atrelado a ele. Caso contrário, False.
        /// </summary>
        public bool Inativo { get; set; } = false;


        #region Construtores
        /// <summary>
        /// Cria um novo objeto na memória utilizando a conexão padrão do Objeto const.dbs
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        public clsGrupo(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Cria um novo objeto na memória utilizando a string de conexão informada.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="sString_Conexao">String de conexão utilizada para este objeto.</param>
        public clsGrupo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Cria um novo objeto na memória utilizando uma conexão específica.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
        public clsGrupo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        #region Carregar

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrupo_Carregar_ID");
            // ID must be a GUID string. Otherwise Guid.Parse throws FormatException before the try
            // block.
            cSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Carregar_Stored_Procedure(cSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }

            if (cSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cSP.Retorno_DataSet);
            }

            bool bRetorno = cSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cSP.Retorno_DataSet.Dispose();
            cSP = null;

            return bRetorno;

        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Expects two tables: the group row first, then one row per member.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cgrp_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cgrp_name"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cgrp_desc"].ToString();
            // Convert.ToBoolean throws on NULL, so cgrp_inativo must be filled.
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cgrp_inativo"]);
            // A new list replaces Usuarios. A list obtained before the load keeps the old members.
            Usuarios = new List<clsUsuario>();

            foreach (DataRow dr in dsQry.Tables[1].Rows)
            {
                // Members get only their ID here; their other fields are not loaded.
                clsUsuario objUsuario = new clsUsuario(mySessao, myConexao);
                objUsuario.ID = dr["cusg_cuse_fkey"].ToString();
                Usuarios.Add(objUsuario);
            }
        }

        #endregion

        #region Gerenciar Menus

        #region Conceder_Acesso



        public void Conceder_Acesso(clsMenu objMenu)
        {
            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrupo_Conceder_Acesso_Menu");
            // The procedure receives the menu ID twice, as upper-case text in @passphrase and as a
            // GUID in @awrmn_id, both taken from the same value. Database errors here propagate
            // without Erros.Traduzir_Erro.
            cSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            cSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
            myConexao.Executar_Stored_Procedure(cSP);
        }
        #endregion

        #region Excluir_Acesso

        /// <summary>
        /// Este grupo não terá mais acesso ao menu informado.
        /// </summary>
        /// <param name="objMenu">Menu a ser removido o acesso.</param>
        public void Excluir_Acesso(clsMenu objMenu)
        {
            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrupo_Excluir_Acesso_Menu");
            cSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            cSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
            myConexao.Executar_Stored_Procedure(cSP);
        }
        #endregion

        #region Possui_Acesso

        /// <summary>
        /// Informa se este grupo possui o acesso ao menu informado.
        /// </summary>
        public bool Possui_Acesso(clsMenu objMenu)
        {
            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrupo_Possui_Acesso_Menu");
            cSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            cSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
            myConexao.Carregar_Stored_Procedure(cSP);
            // Rows[0] expects the procedure to return one row; an empty result throws instead of
            // returning false. Convert.ToInt16 also throws if Total exceeds 32767.
            return Convert.ToInt16(cSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }
        #endregion

        #endregion

        #region Gerenciar Diretivas

        #region Possui_Acesso

        /// <summary>
        /// Informa se este grupo possui o acesso à diretiva informada.
        /// </summary>
        public bool Possui_Acesso(clsDiretiva objDiretiva)
        {
            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrupo_Possui_Acesso_Diretiva");
            cSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            cSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);
            myConexao.Carregar_Stored_Procedure(cSP);
            // Same single-row expectation and Int16 range as the menu overload.
            return Convert.ToInt16(cSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }
        #endregion

        /// <summary>
        /// Concede o acesso ao usuário de executar a diretiva informada.
        /// </summary>
        /// <param name="objDiretiva">Objeto clsDiretiva apropriado do grupo.</param>
        /// <param name="Log_Params">Parâmetros a serem deixados no Log de Eventos.</param>
        public void Conceder_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Nome goes into the event entry, so the group must have been loaded from the database
            // first.
            if (!Carregado)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Este método exige que o objeto esteja carregado para ser executado."));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrupo_Conceder_Acesso_Diretiva");
            cSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            cSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);
            // No try block here: a failing procedure throws untranslated, and the event below is
            // not written.
            myConexao.Executar_Stored_Procedure(cSP);


            clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();

            objParams.Fonte = Log_Params.Fonte;
            objParams.Info_Observacoes = Log_Params.Info_Observacoes;
            objParams.Documento = objDiretiva.Nome;
            objParams.Info_Chave = objDiretiva.ID;
            // Group ID and name go into the XML observations, so the entry identifies the group as
            // well as the directive.
            objParams.Info_Observacoes_XML.Add("Grupo_ID", ID);
            objParams.Info_Observacoes_XML.Add("Nome", Nome);

            // Registered on the same connection, and only after the grant has succeeded.
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Seguranca_Diretiva_Habilitada, objParams);
        }

        /// <summary>
        /// Remove o acesso deste grupo para executar a diretiva informada.
        /// </summary>
        /// <param name="Log_Params">Parâmetros a serem deixados no Log de Eventos.</param>
        public void Excluir_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // An empty or non-GUID ID fails in Guid.Parse before any call. Nome is logged as it
            // currently stands, whether or not the group was loaded.
            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrupo_Excluir_Acesso_Diretiva");
            cSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            cSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);
            myConexao.Executar_Stored_Procedure(cSP);

            clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();

            objParams.Fonte = Log_Params.Fonte;
            objParams.Info_Observacoes = Log_Params.Info_Observacoes;
            objParams.Documento = objDiretiva.Nome;
            objParams.Info_Chave = objDiretiva.ID;
            objParams.Info_Observacoes_XML.Add("Grupo_ID", ID);
            objParams.Info_Observacoes_XML.Add("Nome", Nome);

            // Logged only after the removal succeeds. It has the same fields as the grant but
            // records the disabled event.
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Seguranca_Diretiva_Desabilitada, objParams);
        }
        #endregion
        #endregion
    }

}
