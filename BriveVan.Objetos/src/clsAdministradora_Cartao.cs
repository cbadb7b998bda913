/*
 * Keeps one card administrator record (trade name, legal name and CNPJ) in step with the database
 * through stored procedures; an ID of int.MinValue means no record is chosen yet. Carregar fills
 * the fields from the row with that ID. After a successful change, Inserir, Atualizar and Excluir
 * record an event whose text and XML details list the fields. Atualizar and Excluir first load the
 * stored row into a second instance on the same connection, so the event shows the values as they
 * were. Required fields are checked inside Inserir and Atualizar, and one list fixes field order
 * for logs and comparisons.
 */
using System;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Encapsula a administradora de cartão.
    /// </summary>
    public class clsAdministradora_Cartao : ClasseBase
    {
        #region "Atributos da classe"
        /// <summary>
        /// int.MinValue marks an unset ID. Carregar, Atualizar, Verificar_Uso and Excluir throw
        /// while it holds.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Razao_Social { get; set; } = string.Empty;
        public string Fantasia { get; set; } = string.Empty;
        public string CNPJ { get; set; } = string.Empty;
        #endregion

        public clsAdministradora_Cartao(clsSessao objSessao) : base(objSessao) { }
        public clsAdministradora_Cartao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsAdministradora_Cartao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns false when no row matches, leaving every field and Carregado as they were.
        /// Otherwise it copies the three columns, trimmed, and marks the object loaded. Database
        /// errors are rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public Boolean Carregar()
        {
            if (this.ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            var objSP = new Stored_Procedure("sp_clsAdministradora_Cartao_Carregar_ID");
            objSP.Adicionar_Parametro("@crdmg_id", System.Data.SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return false;

            var dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

            this.Razao_Social = dr["crdmg_razao_social"].ToString().Trim();
            this.Fantasia = dr["crdmg_fantasia"].ToString().Trim();
            this.CNPJ = dr["crdmg_cnpj"].ToString().Trim();

            objSP.Retorno_DataSet.Dispose();
            myCarregado = true;
            return true;
        }

        // Insere no banco e devolve o ID gerado; o log de criação fica dentro daqui.
        public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Validation runs before the procedure is built, so a blank name never reaches the
            // database.
            _Validar_Obrigatorios();

            var objSP = new Stored_Procedure("sp_clsAdministradora_Cartao_Inserir");
            objSP.Adicionar_Parametro_Retorno("@crdmg_id", System.Data.SqlDbType.Int);
            _Adicionar_Parametros_Campos(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // The procedure's return value becomes this object's ID, so later Atualizar or Excluir
            // calls on the same instance target the new row.
            this.ID = Convert.ToInt32(objSP.Retorno_Valor);
            myCarregado = true;

            //-- log de criação, com o rastro de cada campo registrado
            var cmpLog_Itens = _Campos_Log();
            // The log uses the values just saved; fields A, B and 123 give "Incluída com Nome
            // fantasia: A | Razão social: B | CNPJ: 123".
            var Log_Params_SP = _Novo_Params_Log(Log_Params);
            Log_Params_SP.Info_Observacoes = "Incluída com " + string.Join(" | ", cmpLog_Itens.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (var objItem in cmpLog_Itens)
                Log_Params_SP.Info_Observacoes_XML.Add(objItem.Chave, objItem.Valor);

            // The event is registered on the same connection only after the insert succeeded; an
            // insert that throws logs nothing.
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Administradora_Cartao_Incluida, Log_Params_SP);
        }

        // Grava os dados: compara com o que está no banco, atualiza só se algo mudou
        // e devolve se houve mudança.
        public Boolean Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (this.ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            _Validar_Obrigatorios();

            // This second instance loads the row as stored, while this instance keeps the values
            // being saved; both share the session and connection.
            var objSalva = new clsAdministradora_Cartao(mySessao, myConexao) { ID = this.ID };

            // If the row is gone, an informative message is thrown before any comparison or
            // update.
            if (!objSalva.Carregar())
                throw new MensagemInformativa_Exception("Esta administradora não existe mais no banco. Feche a tela e abra de novo.");

            var cmpCampos_Antigos = objSalva._Campos_Log();
            var cmpCampos_Novos = _Campos_Log();

            var cmpAlteracoes_Resumo = new System.Collections.Generic.List<string>();
            var Log_Params_SP = _Novo_Params_Log(Log_Params);

            // Both lists come from _Campos_Log with the same three entries in the same order, so
            // index i pairs the old and new value of one field. Values are trimmed on both sides:
            // a stored CNPJ "123" and a new " 123 " compare equal and count as no change.
            for (var i = 0; i < cmpCampos_Novos.Count; i++)
            {
                if (cmpCampos_Antigos[i].Valor == cmpCampos_Novos[i].Valor)
                    continue;

                // Each change reads like "CNPJ: 111 → 222" in the summary, while the XML detail
                // under the field's key holds "111 → 222".
                cmpAlteracoes_Resumo.Add(cmpCampos_Novos[i].Rotulo + ": " + cmpCampos_Antigos[i].Valor + " → " + cmpCampos_Novos[i].Valor);
                Log_Params_SP.Info_Observacoes_XML.Add(cmpCampos_Novos[i].Chave, cmpCampos_Antigos[i].Valor + " → " + cmpCampos_Novos[i].Valor);
            }

            // With no difference, the method returns before the update procedure runs, and no
            // event is recorded.
            if (cmpAlteracoes_Resumo.Count == 0)
                return false; // nada mudou em relação ao que está no banco

            var objSP = new Stored_Procedure("sp_clsAdministradora_Cartao_Atualizar");
            objSP.Adicionar_Parametro("@crdmg_id", System.Data.SqlDbType.Int, this.ID);
            _Adicionar_Parametros_Campos(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            myCarregado = true;
            // The event text joins the per-field summaries with " | ".
            Log_Params_SP.Info_Observacoes = string.Join(" | ", cmpAlteracoes_Resumo);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Administradora_Cartao_Alterada, Log_Params_SP);

            return true;
        }

        /// <summary>
        /// Requires a set ID and returns the first table of the procedure's result. The DataSet is
        /// not disposed here because the returned table belongs to it.
        /// </summary>
        public DataTable Verificar_Uso()
        {
            if (this.ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            var objSP = new Stored_Procedure("sp_clsAdministradora_Cartao_Verificar_Uso");
            objSP.Adicionar_Parametro("@crdmg_id", System.Data.SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            return objSP.Retorno_DataSet.Tables[0];
        }

        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (this.ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            // antes do DELETE, pra o log registrar o estado que estava no banco
            var objAtual = new clsAdministradora_Cartao(mySessao, myConexao);
            objAtual.ID = this.ID;
            if (!objAtual.Carregar())
                throw new MensagemInformativa_Exception("Esta administradora não existe mais no banco. Feche a tela e abra de novo.");

            var objSP = new Stored_Procedure("sp_clsAdministradora_Cartao_Excluir");
            objSP.Adicionar_Parametro("@crdmg_id", System.Data.SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            //-- log de exclusão, com o registro como estava antes de sumir
            var cmpCampos_Finais = objAtual._Campos_Log();
            // The log's document and key come from the copy loaded before the delete. The event
            // therefore shows the stored trade name, not any unsaved edit on this instance.
            var Log_Params_SP = objAtual._Novo_Params_Log(Log_Params);
            Log_Params_SP.Info_Observacoes = "Excluída. Tinha " + string.Join(" | ", cmpCampos_Finais.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (var objCampo in cmpCampos_Finais)
                Log_Params_SP.Info_Observacoes_XML.Add(objCampo.Chave, objCampo.Valor);

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Administradora_Cartao_Excluida, Log_Params_SP);

            // After the delete the object counts as not loaded, though its ID and fields keep
            // their values.
            myCarregado = false;
        }

        // Regras de obrigatoriedade antes do Insert/Update: aqui dentro, pra nunca dar folga
        // de a tela esquecer de chamar.
        private void _Validar_Obrigatorios()
        {
            // Fantasia is checked first, so when both names are blank the error names the trade
            // name.
            if (string.IsNullOrWhiteSpace(this.Fantasia))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome fantasia"));
            if (string.IsNullOrWhiteSpace(this.Razao_Social))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Razão social"));
        }

        private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@crdmg_razao_social", System.Data.SqlDbType.VarChar, this.Razao_Social.Trim());
            objSP.Adicionar_Parametro("@crdmg_fantasia", System.Data.SqlDbType.VarChar, this.Fantasia.Trim());
            // Only CNPJ is null-guarded. In both callers the two names have already passed
            // _Validar_Obrigatorios, so they are non-null here.
            objSP.Adicionar_Parametro("@crdmg_cnpj", System.Data.SqlDbType.VarChar, (this.CNPJ ?? string.Empty).Trim());
        }

        private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Documento and Info_Chave come from the instance this is called on; only Fonte is
            // taken from the caller's parameters.
            return new clsCALTARIX_Evento_Params_Full
            {
                Fonte = Log_Params.Fonte,
                Documento = this.Fantasia.Trim(),
                Info_Chave = this.ID.ToString()
            };
        }

        // Todos os campos editáveis da administradora, sempre na mesma ordem,
        // pra o log sair sempre no mesmo formato.
        private System.Collections.Generic.List<Campo_Log> _Campos_Log()
        {
            var listCampos = new System.Collections.Generic.List<Campo_Log>();

            // Campo null-guards and trims every value, so a null CNPJ is logged and compared as an
            // empty string.
            void Campo(string sChave, string sRotulo, string sValor) => listCampos.Add(new Campo_Log { Chave = sChave, Rotulo = sRotulo, Valor = (sValor ?? string.Empty).Trim() });

            Campo("Fantasia", "Nome fantasia", this.Fantasia);
            Campo("Razao_Social", "Razão social", this.Razao_Social);
            Campo("CNPJ", "CNPJ", this.CNPJ);

            return listCampos;
        }

        /// <summary>
        /// Chave keys the XML detail, Rotulo labels the readable text, and Valor holds the trimmed
        /// value.
        /// </summary>
        private class Campo_Log
        {
            public string Chave;
            public string Rotulo;
            public string Valor;
        }
    }
}
