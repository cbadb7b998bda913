/*
 * Represents one visibility rule that hides payable bills or statement accounts for a user group,
 * and persists it through stored procedures. Callers work with the five-member eTipo: Decompor
 * splits it into the resource, criterion and direction columns on save, and Compor rebuilds it
 * from them on load. Carregar reads the rule row from the first result table and its value keys
 * from the second. Salvar validates, writes the rule, inserts each value, reloads and records an
 * audit event with before and after descriptions. Excluir reloads first, then deletes and logs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Uma restrição de visibilidade: regra que esconde títulos a pagar ou contas do extrato para os membros de um grupo
    /// (ou para todos, exceto os membros do grupo).
    /// <see cref="Tipo"/> é uma forma compacta de enxergar as três colunas recurso/critério/sentido, e cada forma possível tem um
    /// nome legível (Descrever_Tipo).
    /// </summary>
    public class clsRestricao_Visibilidade : ClasseBase
    {
        #region Declarações

        //Os valores de <see cref="Tipo"/> são decompostos em revi_recurso/revi_criterio/revi_sentido (ver Decompor).
        public enum eTipo
        {
            Titulo_Pagar_Plano_Contas = 1, //recurso 1, critério 1
            Titulo_Pagar_Tipo_Fornecedor = 2, //recurso 1, critério 2
            Conta_Corrente_Somente_Bancos = 3, //recurso 2, critério 3, sentido 1
            Conta_Corrente_Esconder_Bancos = 4, //recurso 2, critério 3, sentido 0
            Conta_Credito = 5 //recurso 3, critério 0, sentido 0
        }

        /// <summary>
        /// int.MinValue marks a rule that has not been saved: Salvar inserts when it sees it, and
        /// Carregar and Excluir refuse it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Descricao { get; set; } = string.Empty;
        public eTipo Tipo { get; set; } = eTipo.Titulo_Pagar_Plano_Contas;
        /// <summary>
        /// Must hold a GUID string when Salvar runs, because it goes through Guid.Parse; a blank
        /// value is rejected earlier.
        /// </summary>
        public string Grupo_ID { get; set; } = string.Empty;
        /// <summary>
        /// Set only from cgrp_name in _Carregar_Campos, so it stays empty on a new instance until
        /// Salvar reloads it, and Descrever prints whatever it holds.
        /// </summary>
        public string Grupo_Nome { get; private set; } = string.Empty;
        public bool Exceto_Membros { get; set; } = false; // false = vale para os membros do grupo; true = vale para todos, exceto os membros do grupo
        public bool Ativo { get; set; } = true;
        /// <summary>
        /// Ignored when the Tipo uses no values; Salvar trims the entries and drops blanks and
        /// duplicates before writing them.
        /// </summary>
        public List<string> Valores { get; set; } = new List<string>(); //plano de contas, tipo de fornecedor ou banco, conforme o Tipo

        #endregion

        #region Construtores da classe

        /// <summary>
        /// Each constructor passes the session, and optionally a connection string or an existing
        /// connection, straight to ClasseBase.
        /// </summary>
        public clsRestricao_Visibilidade(clsSessao objSessao) : base(objSessao) { }
        public clsRestricao_Visibilidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRestricao_Visibilidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Diz se um tipo carrega uma lista de valores. "Conta a crédito" é o único que não carrega nada.
        /// </summary>
        public static bool Tipo_Usa_Valores(eTipo Tipo)
        {
            return Tipo != eTipo.Conta_Credito;
        }

        /// <summary>Visão "compacta" -> as três colunas que essa regra de fato usa no banco.</summary>
        private static void Decompor(eTipo Tipo, out int iRecurso, out int iCriterio, out int iSentido)
        {
            // Pure mapping with no database access, and Compor reverses it for all five members.
            // For example, Conta_Corrente_Somente_Bancos becomes (2, 3, 1), and (2, 3, 1) comes
            // back as Conta_Corrente_Somente_Bancos.
            switch (Tipo)
            {
                case eTipo.Titulo_Pagar_Plano_Contas:
                    iRecurso = 1;
                    iCriterio = 1;
                    iSentido = 0;
                    break;
                case eTipo.Titulo_Pagar_Tipo_Fornecedor:
                    iRecurso = 1;
                    iCriterio = 2;
                    iSentido = 0;
                    break;
                case eTipo.Conta_Corrente_Somente_Bancos:
                    iRecurso = 2;
                    iCriterio = 3;
                    iSentido = 1; // whitelist
                    break;
                case eTipo.Conta_Corrente_Esconder_Bancos:
                    iRecurso = 2;
                    iCriterio = 3;
                    iSentido = 0; // blacklist
                    break;
                // Any value outside the four named cases, including an undefined integer cast to
                // eTipo, is stored as the Conta_Credito triple (3, 0, 0).
                default: // eTipo.Conta_Credito
                    iRecurso = 3;
                    iCriterio = 0;
                    iSentido = 0;
                    break;
            }
        }

        /// <summary>As três colunas que o banco guarda -> a visão "compacta". Inverso de <see cref="Decompor"/>.</summary>
        private static eTipo Compor(int iRecurso, int iCriterio, int iSentido)
        {
            // For resource 1 only the criterion is read and the direction is ignored; any
            // criterion other than 2 yields Titulo_Pagar_Plano_Contas.
            if (iRecurso == 1)
                return iCriterio == 2 ? eTipo.Titulo_Pagar_Tipo_Fornecedor : eTipo.Titulo_Pagar_Plano_Contas;

            // For resource 2 only the direction decides: 1 means show only these banks, and any
            // other value means hide them.
            if (iRecurso == 2)
                return iSentido == 1 ? eTipo.Conta_Corrente_Somente_Bancos : eTipo.Conta_Corrente_Esconder_Bancos;

            // Every other resource value, not just 3, falls back to Conta_Credito.
            return eTipo.Conta_Credito;
        }

        /// <summary>Descreve o tipo da regra numa frase de usuário, não a forma simplificada usada no código.</summary>
        public static string Descrever_Tipo(eTipo Tipo)
        {
            // These texts reach users and the audit logs through Descrever and Salvar, so changing
            // them changes what gets recorded.
            switch (Tipo)
            {
                case eTipo.Titulo_Pagar_Plano_Contas:
                    return "Esconder títulos a pagar destes planos de contas";
                case eTipo.Titulo_Pagar_Tipo_Fornecedor:
                    return "Esconder títulos a pagar destes tipos de fornecedor";
                case eTipo.Conta_Corrente_Somente_Bancos:
                    return "Mostrar no extrato somente as contas destes bancos";
                case eTipo.Conta_Corrente_Esconder_Bancos:
                    return "Esconder do extrato as contas destes bancos";
                default: //eTipo.Conta_Credito
                    return "Esconder do extrato as contas de crédito de clientes e fornecedores";
            }
        }

        /// <summary>Uma frase curta descrevendo a regra inteira, para os logs de auditoria.</summary>
        public string Descrever()
        {
            // Example: Titulo_Pagar_Plano_Contas with values 1.01 and 1.02, Exceto_Membros false,
            // group Financeiro and Ativo false gives "Esconder títulos a pagar destes planos de
            // contas: 1.01, 1.02, dos membros do grupo Financeiro (desativada)".
            string sValores = Tipo_Usa_Valores(Tipo) ? ": " + string.Join(", ", Valores) : string.Empty;
            string sQuem = Exceto_Membros ? "de todos, exceto os membros do grupo " : "dos membros do grupo ";
            return Descrever_Tipo(Tipo) + sValores + ", " + sQuem + Grupo_Nome + (Ativo ? string.Empty : " (desativada)");
        }

        /// <summary>Preenche esta instância conforme o ID, do banco. Retorna true se existe.</summary>
        public bool Carregar()
        {
            // An unsaved rule cannot be loaded; this exception goes through Erros.Traduzir_Erro
            // just like the database errors below.
            if (ID == int.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsRestricao_Visibilidade_Carregar_ID");
            SP.Adicionar_Parametro("@revi_id", SqlDbType.Int, this.ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // When no row matches, the fields keep their current values and only false is
            // returned.
            bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (bRetorno)
                _Carregar_Campos(SP.Retorno_DataSet);

            // The DataSet is disposed only after the fields have been copied out of it.
            SP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of table 0 is read; Carregar calls this only when that table has
            // a row.
            DataRow R = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            this.ID = Convert.ToInt32(R["revi_id"]);
            this.Descricao = R["revi_descricao"].ToString();
            // The three stored columns are folded back into eTipo through Compor.
            this.Tipo = Compor(Convert.ToInt32(R["revi_recurso"]), Convert.ToInt32(R["revi_criterio"]), Convert.ToInt32(R["revi_sentido"]));
            this.Grupo_ID = R["revi_cgrp_fkey"].ToString();
            this.Grupo_Nome = R["cgrp_name"].ToString();
            // revi_alcance 1 means everyone except the group's members; any other value means the
            // members themselves.
            this.Exceto_Membros = Convert.ToInt32(R["revi_alcance"]) == 1;
            this.Ativo = Convert.ToBoolean(R["revi_ativo"]);

            // Table 1 holds one row per value key, and each key is trimmed; an empty table leaves
            // Valores empty.
            this.Valores = (from DataRow r in dsQry.Tables[1].Rows select r["revv_chave"].ToString().Trim()).ToList();
        }

        /// <summary>Grava esta instância pela stored procedure sp_clsRestricao_Visibilidade_Salvar (INSERT se ID = int.MinValue, UPDATE se não).</summary>
        public void Salvar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Both checks run before any database access, so a failed validation writes nothing.
            if (Descricao.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descrição"));
            if (Grupo_ID.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo"));

            // Example: the values " 101", "101" and "" become just "101". For Conta_Credito the
            // list is always empty, whatever Valores holds.
            List<string> lValores = Tipo_Usa_Valores(Tipo)
                ? Valores.Where(v => !v.IsNullOrWhiteSpace()).Select(v => v.Trim()).Distinct().ToList()
                : new List<string>();
            // A value-based rule with no usable value left after cleaning is rejected with a user
            // message, which is not passed through Erros.Traduzir_Erro.
            if (Tipo_Usa_Valores(Tipo) && lValores.Count == 0)
                throw new MensagemInformativa_Exception("Marque pelo menos um item na lista da regra.");

            bool Inclusao = (ID == int.MinValue);
            string Antes = string.Empty;
            // For an update, a separate instance on the same connection loads the stored rule, so
            // the audit log can compare the old description with the new one. If that row is gone,
            // Antes stays empty.
            if (!Inclusao)
            {
                clsRestricao_Visibilidade Base = new clsRestricao_Visibilidade(mySessao, myConexao);
                Base.ID = ID;
                if (Base.Carregar())
                    Antes = Base.Descrever();
            }

            int iRecurso;
            int iCriterio;
            int iSentido;
            // Converted into the three columns the stored procedure expects.
            Decompor(Tipo, out iRecurso, out iCriterio, out iSentido);

            Stored_Procedure SP = new Stored_Procedure("sp_clsRestricao_Visibilidade_Salvar");
            // Leaving out @revi_id is how the procedure is asked for an insert.
            if (!Inclusao)
                SP.Adicionar_Parametro("@revi_id", SqlDbType.Int, this.ID, false);
            SP.Adicionar_Parametro("@revi_descricao", SqlDbType.VarChar, this.Descricao.Trim(), false);
            SP.Adicionar_Parametro("@revi_recurso", SqlDbType.TinyInt, iRecurso, false);
            SP.Adicionar_Parametro("@revi_criterio", SqlDbType.TinyInt, iCriterio, false);
            SP.Adicionar_Parametro("@revi_sentido", SqlDbType.TinyInt, iSentido, false);
            SP.Adicionar_Parametro("@revi_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Grupo_ID), false);
            SP.Adicionar_Parametro("@revi_alcance", SqlDbType.TinyInt, (this.Exceto_Membros ? 1 : 0), false);
            SP.Adicionar_Parametro("@revi_ativo", SqlDbType.Bit, this.Ativo, false);
            // When there is no current user, the column is sent as NULL.
            SP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? (object)DBNull.Value, false);
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                // On insert this gives the new key, which the value inserts below need, so this
                // assignment must come first.
                ID = Convert.ToInt32(SP.Retorno_Valor);

                //grava os valores da regra
                foreach (string sChave in lValores)
                {
                    Stored_Procedure SP_Valor = new Stored_Procedure("sp_clsRestricao_Visibilidade_Valor_Inserir");
                    SP_Valor.Adicionar_Parametro("@revi_id", SqlDbType.Int, this.ID, false);
                    SP_Valor.Adicionar_Parametro("@revv_chave", SqlDbType.VarChar, sChave, false);
                    myConexao.Executar_Stored_Procedure(SP_Valor);
                }
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // The cleaned list replaces Valores. Carregar then refreshes every field from the
            // database, Grupo_Nome included, so the log reflects what was stored.
            Valores = lValores;
            myCarregado = true;
            Carregar();

            // Logging runs only after the save and the reload; an exception in either step means
            // no event is recorded.
            clsCALTARIX_Evento_Params_Full Log_Params_Full = new clsCALTARIX_Evento_Params_Full();
            Log_Params_Full.Fonte = Log_Params.Fonte;
            // An insert logs only the new description; an update logs both, in the form "Antes:
            // <old>. Depois: <new>".
            Log_Params_Full.Info_Observacoes = Inclusao ? Descrever() : "Antes: " + Antes + ". Depois: " + Descrever();
            Log_Params_Full.Documento = this.Descricao;
            Log_Params_Full.Info_Chave = this.ID.ToString();
            Log_Params_Full.Info_Observacoes_XML.Add("Regra", Descrever_Tipo(this.Tipo));
            Log_Params_Full.Info_Observacoes_XML.Add("Valores", string.Join(", ", this.Valores));
            Log_Params_Full.Info_Observacoes_XML.Add("Grupo", this.Grupo_Nome);
            Log_Params_Full.Info_Observacoes_XML.Add("Para_Quem", Exceto_Membros ? "Todos, exceto os membros do grupo" : "Membros do grupo");
            Log_Params_Full.Info_Observacoes_XML.Add("Ativa", Ativo ? "Sim" : "Não");
            if (!Inclusao)
                Log_Params_Full.Info_Observacoes_XML.Add("Antes", Antes);

            // The event type follows Inclusao: the Incluida event for inserts and the Alterada
            // event for updates.
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Inclusao ? Eventos.eEventos.Seguranca_Restricao_Visibilidade_Incluida : Eventos.eEventos.Seguranca_Restricao_Visibilidade_Alterada, Log_Params_Full);
        }

        /// <summary>Exclui a regra inteira e registra o evento.</summary>
        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (ID == int.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Reloading confirms the rule still exists and fills the fields from the database, so
            // the log describes the stored rule rather than any unsaved edits.
            if (!Carregar())
                throw new MensagemInformativa_Exception("A regra não existe mais: foi excluída por outro usuário.");

            Stored_Procedure SP = new Stored_Procedure("sp_clsRestricao_Visibilidade_Excluir");
            SP.Adicionar_Parametro("@revi_id", SqlDbType.Int, this.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // Built after the delete succeeds, from the fields read by the earlier Carregar.
            clsCALTARIX_Evento_Params_Full Log_Params_Full = new clsCALTARIX_Evento_Params_Full();
            Log_Params_Full.Fonte = Log_Params.Fonte;
            Log_Params_Full.Info_Observacoes = Descrever();
            Log_Params_Full.Documento = this.Descricao;
            Log_Params_Full.Info_Chave = this.ID.ToString();
            Log_Params_Full.Info_Observacoes_XML.Add("Regra", Descrever_Tipo(this.Tipo));
            Log_Params_Full.Info_Observacoes_XML.Add("Valores", string.Join(", ", this.Valores));
            Log_Params_Full.Info_Observacoes_XML.Add("Grupo", this.Grupo_Nome);
            Log_Params_Full.Info_Observacoes_XML.Add("Para_Quem", Exceto_Membros ? "Todos, exceto os membros do grupo" : "Membros do grupo");
            Log_Params_Full.Info_Observacoes_XML.Add("Ativa", Ativo ? "Sim" : "Não");

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Eventos.eEventos.Seguranca_Restricao_Visibilidade_Excluida, Log_Params_Full);
        }

        #endregion
    }
}
